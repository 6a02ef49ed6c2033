/*
 * Produces a forking lightning chain built from instant ray segments. FinalizeSetup casts a ray
 * from the origin along the direction for the bullet's range, draws a beam to the target point and
 * applies the hit. Update waits delay_time from the first update, then spawns a child segment from
 * the target point at a random angle and dies as expired.
 */
using System;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_ShockArray_Bullet : Bullet
    {
        private Vector2 rayOrigin = Vector2.Zero;
        private Vector2 rayDestination = Vector2.Zero;
        private Fixture target_fixture;
        private Vector2 target_point;
        public float delay_time = 0.1f;
        /// <summary>
        /// Each child gets one fork fewer. Update spawns a child only while this count is above zero.
        /// </summary>
        public int forks_remaining = 3;
        

        public Spell_ShockArray_Bullet(Spell source, Vector2 origin,float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(166, unique_id_override, source, cast_data)
        {
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = origin;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source,0) * spell_cast_data.base_damage_modifier;
        }

        public override void FinalizeSetup()
        {
            rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);
            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point,
                              screen_source.World);
            // The beam is drawn whether or not the ray hit anything.
            LightningDrawer drawer = new LightningDrawer(screen_source,true,true);
            drawer.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.White, 255, 20);
            screen_source.objects.Add(drawer);
            if(target_fixture!=null)
            {
                // A segment whose hit makes RayCollisionEvent return true dies here, and because
                // Update returns early once removed, it never forks.
                if(RayCollisionEvent(target_fixture,target_point))
                {
                    Die();
                }
            }
        }

        public override void Die(bool expired=false)
        {
            // Guarded so repeated calls clean up once; the base Die is not called.
            if (remove_me == true)
                return;
            remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {
            if (remove_me == true)
                return;
            // The delay is measured from the first update rather than from construction.
            if (fire_time == TimeSpan.Zero)
                fire_time = time.gameTime;
            if (uber_Misc.has_time_expired(delay_time,fire_time,time))
            {
                if (forks_remaining > 0)
                {
                    // The child turns by a random angle from -10 to 35 degrees off this segment's
                    // direction, so the chain tends to drift toward positive angles.
                    Spell_ShockArray_Bullet n = new Spell_ShockArray_Bullet(spell_source,
                                                                            target_point,
                                                                            uber_Misc.GetRadiansFromVector(direction) +
                                                                            MathHelper.ToRadians(Globals.RandomFloatBetween(-10,35)),-1,spell_cast_data);
                    n.delay_time = delay_time;
                    // Damage is inherited instead of recomputed, and with the default of 3 forks a
                    // chain runs to at most four segments.
                    n.damage = damage;
                    n.forks_remaining = forks_remaining - 1;
                    n.FinalizeSetup();
                    spell_source.bullets.Add(n);
                }
                // The parent is marked as expired and removed once its delay has passed, whether
                // or not it forked.
                Die(true);
            }
        }
    }
}
