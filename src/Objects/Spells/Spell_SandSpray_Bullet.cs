/*
 * A sand spray bullet shaped as a trapezoid that widens in the firing direction and applies the
 * sand spray buff on hit. The constructor builds its own polygon body in category 11 and plays the
 * fire sound. It points the spell's shared trail emitters along the direction and scales them by
 * visual_scale, then triggers the second trail particle. On collision it hits every valid victim
 * outside Cat9 and keeps going.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_SandSpray_Bullet : Bullet
    {
        #region Vars
        float size = 1f;
        float size_multiplier = 1f;
        #endregion

        #region Constructors
        public Spell_SandSpray_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(168, unique_id_override, spell_source, cast_data)
        {
            this.applies_on_hit.Add(new Runers.Objects.Buffs.Spell_SandSpray_Buff(this));

            this.size = this.current_bullet_size;
            this.size_multiplier = this.visual_scale;
            // The narrow side spans from -0.5 to 0.5 at y = 0 and the wide side from -size/3 to
            // size/3 at y = -size. For example, size 3 gives a top edge from -1 to 1 at y = -3.
            FarseerPhysics.Common.Vertices vertices = new Vertices(new Vector2[] { new Vector2(-0.5f, 0), new Vector2(-size / 3, -size), new Vector2(size / 3, -size), new Vector2(0.5f, 0) });
            this.body = BodyFactory.CreatePolygon(this.screen_source.World, vertices, 1.0f);
            this.body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;
            this.body.OnCollision += new OnCollisionEventHandler(CollisionEvent);

            this.body.UserData = this;
            SetBodyPosition();
            // Adding a quarter turn makes the shape's -y axis, where the wide end is, face the
            // firing direction.
            SetDirectionRotationStandard(direction_radians + MathHelper.PiOver2);

            // The emitter settings that follow write into emitters shared by the spell's trail
            // particle, so each new bullet overwrites the rotation, scale, direction and release
            // speed of 600 ± 400 times the multiplier.
            this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);

            ((screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as ProjectMercury.Emitters.PolygonEmitter)).Rotation = direction_radians + MathHelper.PiOver2;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as ProjectMercury.Emitters.PolygonEmitter)).Scale = size_multiplier;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as ProjectMercury.Emitters.ConeEmitter)).Direction = direction_radians;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail)[1] as ProjectMercury.Emitters.ConeEmitter)).ReleaseSpeed = new ProjectMercury.VariableFloat()
            {
                Value = 600 * size_multiplier,
                Variation = 400 * size_multiplier,
            };
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
        }
        #endregion

        #region Vitals methods
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Bodies in Cat9, such as Destructible_Petrify, are skipped. The bullet does not die
            // on a hit, so one spray can hit several victims.
            if (StandardBulletCollisionVictimCheck(b) && !b.Body.CollisionCategories.Equals(Category.Cat9))
            {
                ((b.Body.UserData as Updatable)).OnHit(this);
            }
            // Returning false keeps Farseer from resolving the contact, so the spray passes
            // through.
            return false;
        }
        #endregion
    }
}
