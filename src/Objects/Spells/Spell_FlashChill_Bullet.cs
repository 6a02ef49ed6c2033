/*
 * A trapezoid-shaped frost blast. The constructor attaches a chill buff to apply on hit, builds a
 * polygon body whose length and far width come from spell component 1, and adjusts the spell's
 * trail emitters to match the blast's angle and size. CollisionEvent hits any victim not in Cat9
 * and always returns false, so contacts produce no collision response.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;



namespace Runers.Objects.Spells
{
    class Spell_FlashChill_Bullet : Bullet
    {
        #region basics
        float size = 1;
        /// <summary>
        /// This is size relative to the component's value at 0: a size of 3 against a base of 2
        /// gives 1.5, which scales the emitters.
        /// </summary>
        float size_multiplier = 1;
        public Spell_FlashChill_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(124, unique_id_override, spell_source, cast_data)
        {
            applies_on_hit.Add(new Spell_FlashChill_Buff(this));
            size = GetComponent(spell_source, 1);
            size_multiplier = size / spell_source.spell_data.component_data[1].calculation_function(0);
            // The near edge is 1 unit wide at the origin, and the far edge is 4/3 * size wide at y
            // = -size. For example, size 1.5 gives a far edge from -1 to 1 at y = -1.5.
            Vertices v = new Vertices(new Vector2[] {
                new Vector2(-0.5f, 0f),
                new Vector2(-size *2/3, -size),
                new Vector2(size*2/3, -size),
                new Vector2(0.5f, 0f) });
            body = BodyFactory.CreatePolygon(screen_source.World, v, 1);
            body.CollisionCategories = Category.Cat11;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.UserData = this;
            SetBodyPosition();
            // The quarter turn lines up the shape, which extends along -y, with the firing
            // direction.
            SetDirectionRotationStandard(direction_radians + MathHelper.PiOver2);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as PolygonEmitter).Rotation = direction_radians + MathHelper.PiOver2;
            (screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as PolygonEmitter).Scale = size_multiplier;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as ConeEmitter).Direction) = direction_radians;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as ConeEmitter).ReleaseSpeed) = new ProjectMercury.VariableFloat { Value = 600 * size_multiplier, Variation = 400 * size_multiplier };
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
        }
        #endregion

        #region overrides
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Victims in Cat9 are skipped even when they pass the standard check.
            if (StandardBulletCollisionVictimCheck(b) && b.Body.CollisionCategories != Category.Cat9)
            {
                (b.Body.UserData as Updatable).OnHit(this);
            }
            // Returning false in every case means the blast never physically blocks anything.
            return false;
        }
        #endregion
    }
}
