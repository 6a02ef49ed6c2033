/*
 * Defines a crystal sphere bullet with slight bounce. All of its damage is dealt in an area when
 * it dies. CollisionEvent only reports whether a contact with a victim or a wall counts; the
 * explosion comes from Die. Die plays the explosion particle and sound, then passes PerformAOE to
 * AOEHit for every potential victim inside the radius. PerformAOE hits each target and pushes it
 * away from the sphere's centre. The sphere draws itself with its own sprite batch while it is
 * alive.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.DebugViews;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.Objects;

namespace Runers.Objects.Spells
{
    class Spell_Crystal_Sphere_Bullet : Bullet
    {

        public Spell_Crystal_Sphere_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(46, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Restitution = 0.1f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            // The blast radius is fixed when the bullet is created. Later calls to GetAOERadius
            // can differ, but the explosion in Die always uses this stored value.
            base_radius = GetAOERadius();
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        float base_radius;

        public float GetAOERadius()
        {
            return GetComponent(spell_source, 1);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b) || StandardBulletCollisionWallCheck(b, true))
            {
                return true;
            }
            return false;
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(this);

            // OnHit may remove the target or clear its body, so the push is skipped in those
            // cases.
            if (!target.remove_me && target.body != null)
            {
                Vector2 dir = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                // The push points from the sphere's centre toward the target and is scaled by
                // current_density times 5; a density of 2 gives a factor of 10.
                target.body.ApplyLinearImpulse(Vector2.Multiply(dir, current_density * 5), body.Position);
            }
        }

        public override void Die(bool expired)
        {
            // Guards against a second Die call repeating the explosion and the area damage.
            if (remove_me)
                return;
            screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, GetExplosionScale(base_radius, 1));
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 0);
            // The area hit reads body.Position, so it has to run before CleanBody tears the body
            // down.
            uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, PerformAOE, GetPotentialAllVictimTypes());
            remove_me = true;
            CleanBody();
        }
        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                if (!destroy_me && !remove_me)
                {
                    // Each draw opens and closes its own batch using the camera's view transform.
                    // The texture is drawn around its centre and turned with the body's rotation.
                    screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                    screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), visual_scale, SpriteEffects.None, 0);
                    screen_source.ScreenManager.SpriteBatch.End();
                }
            }
        }
    }
}
