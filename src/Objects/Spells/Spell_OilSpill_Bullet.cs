/*
 * Launches an oil spill wedge that applies the oil spill buff to what it hits. The constructor
 * replaces the standard body with a trapezoid polygon sized by current_bullet_size, orients the
 * body and the spell's trail emitters, and fires the second trail effect. The collision handler
 * hits every victim passing the standard check except Cat9 bodies, and never lets the contact
 * resolve physically.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_OilSpill_Bullet : Bullet
    {
        private float size = 1;
        private float size_multiplier = 1;

        #region Setup/Logic

        public Spell_OilSpill_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(180, unique_id_override, spell_source, cast_data)
        {
            applies_on_hit.Add(new Spell_OilSpill_Buff(this));
            size = current_bullet_size;
            size_multiplier = visual_scale;
            // A trapezoid with a unit-wide near edge on the origin and a far edge at y = -size
            // spanning two thirds of size; example: size 3 puts the far edge from x = -1 to 1 at y
            // = -3.
            Vertices vert = new Vertices(new Vector2[] { new Vector2(-0.5f, 0), new Vector2(-size * (1.0f / 3.0f), -size), new Vector2(size * (1.0f / 3.0f), -size), new Vector2(0.5f, 0) });
            body = BodyFactory.CreatePolygon(screen_source.World, vert, 1);
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
            body.OnCollision += CollisionEvent;
            body.UserData = this;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians + MathHelper.PiOver2);
            // The trail effect's emitters are shared by the spell and must be a PolygonEmitter
            // then a ConeEmitter, or the as casts yield null. Each new bullet overwrites their
            // rotation, scale and direction, and sets a release speed of 600 with variation 400,
            // both times visual_scale.
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume,
                                             spell_source.s_fire_cooldown);
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as PolygonEmitter).Rotation = direction_radians + MathHelper.PiOver2;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as PolygonEmitter).Scale = size_multiplier;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as ConeEmitter).Direction = direction_radians;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as ConeEmitter).ReleaseSpeed = new ProjectMercury.VariableFloat { Value = 600 * size_multiplier, Variation = 400 * size_multiplier };

            screen_source.TriggerPEMParticle(spell_source.particle_trail2,
                                             MyPositionInPixels);
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b) && b.Body.CollisionCategories != FarseerPhysics.Dynamics.Category.Cat9)
            {
                (b.Body.UserData as Updatable).OnHit(this);
            }
            return false;
        }

        #endregion
    }
}
