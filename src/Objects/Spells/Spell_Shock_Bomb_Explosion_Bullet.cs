/*
 * Chain-lightning bullet. FinalizeSetup casts a rectangle ray the length of the bullet's range,
 * draws a beam to the hit point and applies the hit. After delay_time, Update spawns the next link
 * from that hit point with a randomly turned direction, passes on the delay, damage and cast data,
 * and dies. The chain stops when a link's origin is outside the room or its ray hit kills it.
 */
using System;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Joints;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
	class Spell_Shock_Bomb_Explosion_Bullet : Bullet
	{
        Fixture target_fixture = null;
        Vector2 target_point = Vector2.Zero;
		Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
        /// <summary>
        /// The wait between a link firing and spawning the next; each new link copies it.
        /// </summary>
        float delay_time = 0.15f;
		
		public Spell_Shock_Bomb_Explosion_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(335, unique_id_override, source, cast_data)
		{
            SetDirectionRotationStandard(direction_radians);
            rayOrigin = origin;
		}

        public override void FinalizeSetup()
        {
            // For example, range 10 along direction (1,0) from (2,3) gives a destination of
            // (12,3).
            rayDestination = rayOrigin + (Vector2.Multiply(direction,bullet_data.range));

            // The cast sweeps a band 15 display units wide, converted to simulation units.
            uber_Misc.RayCastRectangle(rayOrigin, rayDestination, new uber_Misc.RayCompareCallback(RayCollisionCheck), ref target_fixture, ref target_point, FarseerPhysics.SamplesFramework.ConvertUnits.ToSimUnits(15), screen_source.World);

            LightningDrawer drawer = new LightningDrawer(screen_source, true,true);
            drawer.AddBeam(rayOrigin, target_point, 10, 2, 10, Color.White, 255, 20);
            screen_source.objects.Add(drawer);
            if (target_fixture != null)
            {
                // A link that dies here never spawns a successor, because Update returns at once
                // when remove_me is set.
                if (RayCollisionEvent(target_fixture, target_point))
                {
                    Die(true);
                }
            }
        }
		
		public override void Die(bool expired)
		{
            // The guard makes Die idempotent, so CleanBody runs once.
            if (remove_me) return;
            remove_me = true;

            CleanBody();
		}
		
		public override void Update(RunersTime time)
		{
            if (remove_me) return;

            // fire_time is stamped on the first Update, so the delay counts from then rather than
            // from construction.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }
            
            if(!screen_source.current_room.InsideRoomBounds(rayOrigin))
            {
                Die(true);
                return;
            }

            if (uber_Misc.has_time_expired(delay_time,fire_time,time))
            {
                // The turn is drawn from −10 to 35 degrees, a range off center, so successive
                // links tend to bend to the same side.
                Spell_Shock_Bomb_Explosion_Bullet explosion_4 = new Spell_Shock_Bomb_Explosion_Bullet(spell_source, target_point, uber_Misc.GetRadiansFromVector(direction) + MathHelper.ToRadians(Globals.RandomFloatBetween(-10,35)), -1, spell_cast_data);
                explosion_4.delay_time = delay_time;
                explosion_4.damage = damage;
                explosion_4.FinalizeSetup();
                spell_source.bullets.Add(explosion_4);

                Die(true);
                return;
            }
		}
	}
}
