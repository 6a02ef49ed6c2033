/*
 * Defines a forked lightning bolt that splits in two on a timer. FinalizeSetup casts an instant
 * ray along the bolt's direction for the bullet's range, draws it, and dies at once if the hit
 * event returns true. Update then waits delay_time from the first frame and spawns two children at
 * the hit point, angled to either side, each with one fork fewer.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using UberLibrary;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ForkedLightning_Bullet : Bullet
    {
        private Fixture target_fixture = null;
        private Vector2 target_point;
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;

        public float delay_time = 0.2f;
        public float fan_amount = 5;
        public int forks_remaining = 3;

        public Spell_ForkedLightning_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.ForkedLightningBullet, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = origin;

            // These component values replace the field defaults; a child gets its parent's values
            // after construction.
            delay_time = GetComponent(spell_source, 1);
            fan_amount = GetComponent(spell_source, 2);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void FinalizeSetup()
        {
            rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);

            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

            LightningDrawer line = new LightningDrawer(screen_source, true, true);
            line.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.White, 255, 20);
            screen_source.objects.Add(line);

            if (target_fixture != null && RayCollisionEvent(target_fixture, target_point))
                Die(false);
        }

        public override void Die(bool expired)
        {
            if (remove_me)
                return;

            remove_me = true;
            CleanBody();
        }
        public override void Update(RunersTime time)
        {
            if (remove_me)
                return;

            // A zero fire_time marks the first update, which starts the delay clock.
            if (fire_time == System.TimeSpan.Zero)
                fire_time = time.gameTime;

            if (forks_remaining > 0)
            {
                if (uber_Misc.has_time_expired(delay_time, fire_time, time))
                {
                    // The first child turns by up to half of fan_amount degrees one way and the
                    // second by up to half the other way. With a fan_amount of 30, the offsets
                    // fall between 0 and 15 degrees and between -15 and 0 degrees.
                    Spell_ForkedLightning_Bullet b = new Spell_ForkedLightning_Bullet(spell_source, (target_point), uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(0, fan_amount / 2)), -1, spell_cast_data);
                    b.delay_time = delay_time;
                    b.fan_amount = fan_amount;
                    b.damage = damage;
                    // Each generation doubles the bolts, so starting from 3 forks remaining gives
                    // 2, 4 and 8 children, 15 bolts in all, if none dies on a hit first.
                    b.forks_remaining = forks_remaining - 1;
                    b.FinalizeSetup();
                    spell_source.bullets.Add(b);

                    b = new Spell_ForkedLightning_Bullet(spell_source, (target_point), uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(-fan_amount / 2, 0)), -1, spell_cast_data);
                    b.delay_time = delay_time;
                    b.fan_amount = fan_amount;
                    b.damage = damage;
                    b.forks_remaining = forks_remaining - 1;
                    b.FinalizeSetup();
                    spell_source.bullets.Add(b);

                    Die(true);
                }
            }
            else
                Die(true);
        }
    }
}
