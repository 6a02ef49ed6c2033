/*
 * Fires one link of a lightning chain. FinalizeSetup casts a ray from the origin along the
 * bullet's direction up to its range, adds a LightningDrawer beam to the screen's objects, and
 * dies at once if RayCollisionEvent reports a hit. Otherwise Update waits delay_time seconds from
 * its first run, spawns the next link from the end point with one fewer fork, and dies. The
 * constructor only records origin and direction, so FinalizeSetup must be called before the link
 * is used.
 */
using System;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Runers.Objects.Buffs;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Shock_Array_Bullet : Bullet
    {
        #region Fields
        Fixture target_fixture;
        Vector2 target_point = Vector2.Zero;
        Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
        /// <summary>
        /// Seconds each link waits after its first Update before forking and dying; every fork gets
        /// a copy of this value.
        /// </summary>
        public float delay_time = 0.1f;
        /// <summary>
        /// Number of links still to spawn after this one. With the default of 3, a chain that hits
        /// nothing draws 4 beams, from counts 3, 2, 1 and 0.
        /// </summary>
        public int forks_remaining = 3;
        #endregion

        public Spell_Ancient_Laboratory_Shock_Array_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(236, unique_id_override, source, cast_data)
        {
            // Only direction and origin are stored here; the ray and the beam wait for
            // FinalizeSetup.
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = origin;
        }

        public override void FinalizeSetup()
        {
            // When the ray hits nothing, RayCast sets target_point to the end of the range. The
            // beam and the next fork then use that point.
            rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);

            uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
            LightningDrawer lb = new LightningDrawer(screen_source, true, true);
            lb.AddBeam(rayOrigin, target_point, 5, 5, 1, Color.White, 255, 20);
            screen_source.objects.Add(lb);
            // When the ray hits a fixture and RayCollisionEvent accepts it, the link dies at once.
            // Update returns early once remove_me is set, so that link spawns no fork and the
            // chain ends there.
            if(target_fixture != null && RayCollisionEvent(target_fixture, target_point) == true)
            {
                Die(false);
            }
        }
        

        public override void Die(bool expired)
        {
            // This guard makes CleanBody run only once, even if Die is reached again.
            if (remove_me == true) return;
            remove_me = true;
            CleanBody();
        }

        public override void Update(RunersTime time)
        {
            if (remove_me == true) return;

            // Timing starts at the first Update rather than at construction, so delay_time counts
            // from when the link first runs.
            if (fire_time == TimeSpan.Zero) fire_time = time.gameTime;

            if(uber_Misc.has_time_expired(delay_time, fire_time, time) == true)
            {
                if (forks_remaining > 0)
                {
                    // The fork starts at this link's end point and turns a random -10 to +35
                    // degrees from the current heading; for example, heading 0 rad and a roll of
                    // 20 gives about 0.35 rad. It carries no cast data, copies delay and damage,
                    // and is added to the spell's bullets after its FinalizeSetup.
                    Spell_Ancient_Laboratory_Shock_Array_Bullet temp = new Spell_Ancient_Laboratory_Shock_Array_Bullet(spell_source, target_point, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(-10, 35)), -1, null);
                    temp.delay_time = delay_time;
                    temp.damage = damage;
                    temp.forks_remaining = forks_remaining - 1;
                    temp.FinalizeSetup();
                    spell_source.bullets.Add(temp);
                }
                Die(true);    
            }
        }
    }
}
