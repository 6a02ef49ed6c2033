/*
 * Creates an acid cone as a trapezoid body that stretches away from the caster. Its length comes
 * from component 1. Size sets both the shape and the scale of the trail emitters. The collision
 * handler damages valid victims but returns false, so Farseer cancels the contact and nothing
 * bounces off the cone.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers;

namespace Runers.Objects.Spells {
    internal class Spell_NorlanorAcidCone_Bullet : Bullet {
        /// <summary>
        /// The cone length in world units, taken from component 1.
        /// </summary>
        float size = 1;
        /// <summary>
        /// The ratio of the current size to component 1's value at input 0, used to scale the
        /// particles.
        /// </summary>
        float size_multiplier = 1;
        public Spell_NorlanorAcidCone_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base((int)Utilities.Enums.MasterBulletList.NorlanorAcidConeBullet, unique_id_override, spell_source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_NorlanorAcidCone_Buff(this));
            size = GetComponent(spell_source, 1);
            // For example, a size of 4 against a base value of 2 gives a multiplier of 2.
            size_multiplier = size / spell_source.spell_data.component_data[1].calculation_function(0);
            // The near edge is 1 unit wide at y = 0, and the far edge is size × 0.5 wide at y =
            // -size. For example, size 4 spans -1 to 1 at y = -4.
            Vertices vertices = new Vertices(new Vector2[] {
                    new Vector2(-0.5f, 0),
                    new Vector2(-size * 0.25f, -size),
                    new Vector2(size * 0.25f, -size),
                    new Vector2(0.5f, 0)
                });
            body = BodyFactory.CreatePolygon(screen_source.World, vertices, 1);
            body.CollisionCategories = Category.Cat11;
            body.OnCollision += CollisionEvent;
            body.UserData = this;
            SetBodyPosition();
            // Adding π/2 turns the shape's -y axis onto the firing direction, since rotating
            // (0,-1) by θ+π/2 gives (cos θ, sin θ).
            SetDirectionRotationStandard(direction_radians + MathHelper.PiOver2);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as PolygonEmitter).Rotation = direction_radians + MathHelper.PiOver2;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as PolygonEmitter).Scale = size_multiplier;
            ((screen_source.GetPEMEmitter(spell_source.particle_trail))[1] as ConeEmitter).Direction = direction_radians;
            (screen_source.GetPEMEmitter(spell_source.particle_trail))[1].ReleaseSpeed = new VariableFloat { Value = 600 * size_multiplier, Variation = 400 * size_multiplier };
            // With a multiplier of 2, emitter 1 releases particles at 1200 ± 800.
            screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Bodies in category 9 are skipped even when they pass the victim check.
            if (StandardBulletCollisionVictimCheck(b) && b.Body.CollisionCategories != Category.Cat9)
            {
                Updatable victim = b.Body.UserData as Updatable;
                victim.OnHit(this);
            }
            // Returning false makes Farseer ignore the contact, so the cone passes through what it
            // hits.
            return false;
        }
    }
}
