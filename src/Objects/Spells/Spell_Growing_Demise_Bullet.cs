/*
 * A bullet whose area hit grows with the distance it has flown. On hitting a victim or wall,
 * power_level comes from the distance since launch. It hits and pushes everything in an area, hits
 * the struck body directly and dies. Death effects use their own distance scaling.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Growing_Demise_Bullet : Bullet
    {
        Vector2 start_position;
        /*
         * 0 = native_power
         * 1 = growth_rate
         */

        float power_level = 1;
        /// <summary>
        /// Filled from component 1 (growth_rate) in the constructor.
        /// </summary>
        float grow_speed = 1;

        public Spell_Growing_Demise_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.GrowingDemiseBullet, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            grow_speed = GetComponent(spell_source, 1);
        }

        public override void FinalizeSetup()
        {
            // The start is recorded here, after the constructor has placed the body, so the
            // distance is measured from the launch point.
            start_position = body.Position;
            base.FinalizeSetup();
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            bool collided = false;
            if (remove_me) { return false; }
            if (StandardBulletCollisionVictimCheck(b))
            {
                collided = true;
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                collided = true;
            }
            if (collided)
            {
                // Distance / 11 × growth; for example, 22 units with a growth of 1 gives 2, which
                // is passed to AOEHit.
                power_level = Vector2.Distance(body.Position, start_position) / 11 * grow_speed;
                UberLibrary.uber_Misc.AOEHit(screen_source, this, body.Position, power_level, PerformAOE, GetPotentialAllVictimTypes());
                // The struck body only gets a direct hit if it carries an Updatable; walls may
                // not.
                if (b.Body.UserData != null)
                {
                    ((Updatable)b.Body.UserData).OnHit(this);
                }
                // Die(false) counts as a hit, so the explosion effects play.
                Die(false);
            }
            return collided;
        }

        public void PerformAOE(Updatable source, Updatable target)
        {
            // The target may be removed by this hit, so the push below is only done if it still
            // has a body.
            target.OnHit(this);
            if (!target.remove_me && target.body != null)
            {
                Vector2 direction = UberLibrary.uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                // The impulse points from the bullet to the target, sized by density × 5.
                target.body.ApplyLinearImpulse(Vector2.Multiply(direction, (GetCurrentBulletDensity() * 5)), body.Position);
            }
        }

        public override void Die(bool expired)
        {
            if (remove_me) { return; }
            if (!expired)
            {
                // Uses 6 instead of 11. For example, 22 units gives about 3.67, a particle scale
                // of about 1.22 and about 0.52 × the explode volume.
                power_level = Vector2.Distance(start_position, body.Position) / 6 * grow_speed;
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, this.MyPositionInPixels, power_level / 3);
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume * (power_level / 7), 0);
            }
            // Marking it removed first makes any later Die call return early.
            remove_me = true;
            CleanBody();
        }
    }
}
