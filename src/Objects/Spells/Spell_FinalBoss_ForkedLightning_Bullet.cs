/*
 * Forked lightning built from short-lived bullets: each one ray-casts once from its origin along
 * its direction for the bullet range, draws the beam and applies any hit. After delay_time it
 * spawns a child from its beam end, angled randomly up to fan_amount/2 degrees to one side, plus a
 * mirrored child while forks_remaining exceeds 4, then removes itself. With the default of 8,
 * bullets at forks 8 to 5 branch in two, giving 1, 2, 4, 8, then 16 per level for forks 4 to 0, 95
 * in all. Every bullet must have FinalizeSetup called after construction.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_ForkedLightning_Bullet : Bullet
    {
        //special parameters for particular spell requirements
        public float delay_time = .2f;
        public float fan_amount = 5;
        public int forks_remaining = 8;

        private Fixture target_fixture;
        private Vector2 target_point;
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;

        public Spell_FinalBoss_ForkedLightning_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(372, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = origin;
            // Children overwrite this with the parent's value, so the whole tree uses the root's
            // delay.
            delay_time = .1f + GetComponent(spell_source, 1);
            fan_amount = GetComponent(spell_source, 2);
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }

        public override void FinalizeSetup()
        {
            // Needs direction and bullet_data.range, which are why the ray is cast here rather
            // than in the constructor.
            rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);

            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

            LightningDrawer l = new LightningDrawer(screen_source, true, true);
            l.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.White, 255, 20);
            screen_source.objects.Add(l);

            if (target_fixture != null)
            {
                // A bullet that dies here is marked removed, so Update returns early and it never
                // forks.
                if (RayCollisionEvent(target_fixture, target_point))
                    Die(false);
            }
        }

        //destroy the projectile
        public override void Die(bool expired)
        {
            // Guards against cleaning the body twice when Die is reached again.
            if (remove_me == true)
                return;

            remove_me = true;
            CleanBody();
        }

        //runs in the Update thread
        public override void Update(RunersTime time)
        {
            if (remove_me == true)
                return;

            // Timing starts on the first update if no fire time was set.
            if (fire_time == TimeSpan.Zero)
                fire_time = time.gameTime;

            if (forks_remaining > 0 && uber_Misc.has_time_expired(delay_time, fire_time, time))
            {
                //main fork
                Spell_FinalBoss_ForkedLightning_Bullet bolt = new Spell_FinalBoss_ForkedLightning_Bullet(spell_source, target_point, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(0.0f, fan_amount / 2.0f)), -1, spell_cast_data);
                bolt.delay_time = delay_time; bolt.fan_amount = fan_amount; bolt.damage = damage;
                bolt.forks_remaining = forks_remaining - 1;
                bolt.FinalizeSetup();
                spell_source.bullets.Add(bolt);

                //sub fork
                if (forks_remaining > 4)
                {
                    // Angle mirrors the main fork: a random offset between -fan/2 and 0 degrees.
                    bolt = new Spell_FinalBoss_ForkedLightning_Bullet(spell_source, target_point, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(-fan_amount / 2.0f, 0)), -1, spell_cast_data);
                    bolt.delay_time = delay_time; bolt.fan_amount = fan_amount; bolt.damage = damage;
                    bolt.forks_remaining = forks_remaining - 1;
                    bolt.FinalizeSetup();
                    spell_source.bullets.Add(bolt);
                }

                Die(true);
            }
            else if (forks_remaining <= 0 && uber_Misc.has_time_expired(delay_time, fire_time, time))
            {
                Die(true);
            }
        }
    }
}
