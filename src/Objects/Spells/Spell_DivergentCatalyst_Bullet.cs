/*
 * Bullet that stops dead on its first hit, plus a public DoAoE blast. CollisionEvent detects a
 * victim or a wall, freezes the body through HitDie and stamps hit_time once. Update replaces the
 * base update; while hit_time is still zero it expires the bullet after duration and draws its
 * trail. DoAoE finds targets within base_radius of the body and passes each one to PerformAOE,
 * which hits it and knocks it away.
 */
using System;
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_DivergentCatalyst_Bullet : Bullet
    {
        /// <summary>
        /// Read from component 1 at construction.
        /// </summary>
        public float catalyze_time;
        /// <summary>
        /// Read from component 0 at construction.
        /// </summary>
        public float damage_multiplier;
        /// <summary>
        /// TimeSpan.Zero means the bullet has not hit anything yet; it is set once, on the first
        /// collision that stops it.
        /// </summary>
        public TimeSpan hit_time = TimeSpan.Zero;
        /// <summary>
        /// Blast radius, in physics units, used by DoAoE.
        /// </summary>
        public float base_radius = 3;
        public Spell_DivergentCatalyst_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(153, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            catalyze_time = GetComponent(spell_source, 1);
            damage_multiplier = GetComponent(spell_source, 0);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            bool should_die = false;
            // A victim is hit, then cleared from its recently-hit record for this bullet's
            // instance id, then the bullet freezes.
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);
                (b.Body.UserData as Updatable).RemoveFromRecentlyHitBy(unique_instance_id);
                HitDie();
                should_die = true;
            }
            if (StandardBulletCollisionWallCheck(b))
            {
                HitDie();
                should_die = true;
            }
            // The zero check keeps the first hit time if a later contact also reports a hit.
            if (should_die && hit_time == TimeSpan.Zero)
            {
                hit_time = screen_source.time.gameTime;
            }
            return should_die;
        }

        /// <summary>
        /// Zeroes velocity, blocks further forces and drops the collision category, so the frozen
        /// bullet neither moves nor collides again.
        /// </summary>
        private void HitDie()
        {
            body.ResetDynamics();
            immune_to_forces = true;
            body.CollisionCategories = FarseerPhysics.Dynamics.Category.None;
        }

        public override void Update(RunersTime time)
        {
            // Base Update is not called, so fire_time is stamped here on the first frame.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }

            if (remove_me)
            {
                return;
            }
            HandleBuffs(time);
            HandlePathPoints();
            // HandleBuffs or HandlePathPoints may have flagged removal, so the bullet stops before
            // doing further work.
            if (remove_me)
            {
                return;
            }
            // Duration expiry only applies to a bullet that has not hit anything; after a hit, Die
            // is not called here.
            if (hit_time == TimeSpan.Zero && uber_Misc.has_time_expired(duration, fire_time, time))
            {
                Die(true);
                return;
            }
            if (body != null && hit_time == TimeSpan.Zero)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
            }
            if (handles_room_bounds)
            {
                HandleRoomBounds();
            }
        }

        public void DoAoE()
        {
            screen_source.TriggerPEMParticle(spell_source.particle_explosion2, MyPositionInPixels);
            if (body != null)
            {
                uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, PerformAOE, GetPotentialAllVictimTypes());
            }
        }

        /// <summary>
        /// The target is hit first; the knockback is skipped if the hit removed the target or left
        /// it without a body.
        /// </summary>
        public void PerformAOE(Updatable source, Updatable target)
        {
            target.OnHit(this);
            if (!target.remove_me && target.body != null)
            {
                // Impulse is the bullet-to-target vector times current_density × 5, applied at the
                // bullet's position; e.g. a density of 2 gives a factor of 10.
                Vector2 normal = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                target.body.ApplyLinearImpulse(Vector2.Multiply(normal, current_density * 5),
                    body.Position);
            }
        }
    }
}
