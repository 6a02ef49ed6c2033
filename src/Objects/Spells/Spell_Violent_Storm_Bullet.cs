/*
 * A hitscan lightning bullet that has no physics body. On setup it casts a ray along its direction
 * for the bullet's range, draws a beam to the hit point and, if a fixture was hit, hands it to the
 * ray collision handler, dying at once if that handler returns true. Once its delay has passed
 * after its first update, a segment that still has forks spawns a new segment. The new segment
 * starts at this segment's hit point, aims a little off this segment's direction, and inherits its
 * settings. The parent then dies.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Violent_Storm_Bullet : Bullet
    {
        FarseerPhysics.Dynamics.Fixture target_fixture = null;
        Vector2 target_point;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;

        /// <summary>
        /// delay_time is the wait before forking, measured from the first update; fan_amount is in
        /// degrees and is converted to radians before use.
        /// </summary>
        public float delay_time = .1f;
        public float fan_amount = 50f;
        public int forks_remaining = 2;

        public Spell_Violent_Storm_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ViolentStormBullet, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = origin;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void FinalizeSetup()
        {
            // The endpoint is the origin plus direction times range; origin (0,0), direction (1,0)
            // and range 10 give (10,0).
            rayDestination = rayOrigin + Vector2.Multiply(direction,bullet_data.range);

            uber_Misc.RayCast(rayOrigin, rayDestination, new uber_Misc.RayCompareCallback(RayCollisionCheck), ref target_fixture, ref target_point, screen_source.World);

            LightningDrawer beam = new LightningDrawer(screen_source, true, true);
            beam.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.LightSalmon, 255, 20);
            screen_source.objects.Add(beam);

            if (target_fixture != null)
            {
                // If the handler does not report a kill, the segment stays alive so that Update
                // can still fork from target_point.
                if (RayCollisionEvent(target_fixture, target_point))
                    Die(false);
            }
        }

        public override void Die(bool expired)
        {
            // This guard keeps a second call from running CleanBody again.
            if (remove_me)
                return;

            remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {
            if (remove_me)
                return;

            // The timer starts at the first update rather than at construction, so the fork delay
            // counts from then.
            if (fire_time == TimeSpan.Zero)
                fire_time = time.gameTime;

            if (forks_remaining > 0 && uber_Misc.has_time_expired(delay_time, fire_time, time))
            {
                // The child starts at this segment's hit point. With the default fan of 50, the
                // random offset is drawn between 0 and 25 degrees and added to the current angle.
                Spell_Violent_Storm_Bullet storm = new Spell_Violent_Storm_Bullet(spell_source, target_point, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(0, fan_amount / 2)), -1, null);
                storm.delay_time = this.delay_time;
                storm.fan_amount = this.fan_amount;
                storm.damage = this.damage;
                // The count drops by one per generation, so the default of 2 gives at most three
                // segments; a segment with none remaining dies on its next update.
                storm.forks_remaining = forks_remaining - 1;
                // Finalizing after the copies runs the child's raycast and beam at once, using the
                // copied settings.
                storm.FinalizeSetup();
                spell_source.bullets.Add(storm);

                Die(true);
            }
            else if (forks_remaining <= 0)
                Die(true);
        }
    }
}
