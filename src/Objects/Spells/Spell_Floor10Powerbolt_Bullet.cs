/*
 * Beam bullet cast along a ray from an origin toward a destination. For non-player owners,
 * BeamBuffer delays the cast through a Script, and Draw shows a preview line while buffered;
 * player owners cast at once. RayCast passes through each player it accepts and stops at the first
 * Cat1, Cat7 or All fixture. Once buffering is over, the next Update draws lightning to the last
 * hit point and removes the bullet.
 */
using System.Linq;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Joints;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
	class Spell_Floor10Powerbolt_Bullet : Bullet
	{
        /// <summary>
        /// Filled through ref by each ray cast: the fixture hit and the contact point, which is
        /// also where the drawn beam ends.
        /// </summary>
        Fixture target_fixture = null;
        Vector2 target_point = Vector2.Zero;
		Vector2 rayOrigin = Vector2.Zero;
        Vector2 rayDestination = Vector2.Zero;
		
		
		public Spell_Floor10Powerbolt_Bullet(Spell source, Vector2 origin, Vector2 destination, int unique_id_override, SpellCastData cast_data)
            : base(82, unique_id_override, source, cast_data)
		{
            // The direction only sets rotation; the ray itself runs between the stored origin and
            // destination.
            SetDirectionRotationStandard(uber_Misc.GetRadiansBetweenPoints(origin, destination));

            rayOrigin = origin;
            rayDestination = destination;
		}
		
		public override void BeamBuffer()
		{
			// Non-player owners get a warned shot: RayCast is scheduled after 0.6 through a Script
			// object, and buffered stays true until it runs.
			if (!(spell_source.owner is Player))
			{
                Script screen_timer_function = new Script();
                screen_timer_function.AddFunction(new ScriptFunction(RayCast), 0.6f, null, false);
                screen_source.objects.Add(screen_timer_function);

				buffered = true;
			}
			else
			{
                RayCast(null, null);
			}
		}
		
        public override void RayCast(RunersTime time, object data)
        {
            screen_source.PlaySEMSoundEffect(rayOrigin, spell_source.s_fire, spell_source.s_fire_volume, 0);
            Vector2 castOrigin = rayOrigin;

            // Each hit restarts the cast from the contact point, so the beam passes through
            // accepted targets. It ends when nothing is hit or when the hit fixture is Cat1, All
            // or Cat7.
            while (true)
            {
                uber_Misc.RayCast(castOrigin, rayDestination, new uber_Misc.RayCompareCallback(RayCollisionCheck), ref target_fixture, ref target_point, screen_source.World);
                if (target_fixture != null)
                {
                    RayCollisionEvent(target_fixture, target_point);
                    castOrigin = target_point;
                }
                if (target_fixture != null)
                {
                    // This branch is empty, so any other category just continues the loop.
                    if (target_fixture.CollisionCategories != Category.Cat1 && target_fixture.CollisionCategories != Category.All && target_fixture.CollisionCategories != Category.Cat7)
                    {
                    }
                    else
                    {
                        break;
                    }
                }
                else break;
            }

            // Clearing buffered lets Update draw the beam and remove the bullet.
            buffered = false;
        }
		
		public override bool RayCollisionCheck(Fixture b)
		{
			// Among hittable victims, only active players are accepted. A Destructible whose
			// recently_hit_by already holds this bullet's unique_instance_id is rejected.
			if (StandardBulletCollisionVictimCheck(b) && b.Body.UserData is Hittable)
			{
                Updatable c = b.Body.UserData as Updatable;
                if (c != null && c.active == ActiveState.Active && c.updatable_type == UpdatableType.Player)
                {
                    if (b.Body.UserData is Destructible && (b.Body.UserData as Destructible).recently_hit_by.Count > 0 && (b.Body.UserData as Destructible).recently_hit_by.FindIndex(id => id == unique_instance_id) >= 0) return false;
                    // For an Entity, the repeat check applies only when its category is Cat2 or
                    // Cat4 and differs from the shooter's.
                    if (b.Body.UserData is Entity && (((b.Body.CollisionCategories == Category.Cat2 && shooter_category != Category.Cat2) ||
                        (b.Body.CollisionCategories == Category.Cat4 && shooter_category != Category.Cat4))
                            
						 && (b.Body.UserData as Entity).recently_hit_by.Count > 0 && (b.Body.UserData as Entity).recently_hit_by.FindIndex(id => id == unique_instance_id) >= 0))
					{
					    return false;
					}
				    return true;
			    }
                else return false;
			}
			// Cat7, Cat1 and All fixtures are accepted too; these are the categories that end the
			// loop in RayCast.
			if(this.FixtureInCategories(b,Category.Cat7,Category.Cat1,Category.All))
			{
				return true;
			}
			return false;
		}


		/// <summary>
		/// Empty override: removal happens in Update, not through Die.
		/// </summary>
		public override void Die(bool expired)
		{
		}



		public override void Draw(RunersTime time)
		{
			base.Draw(time);
			// While waiting to fire, a line from origin to destination is drawn each frame.
			if (!remove_me && buffered)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,Resolution.getTransformationMatrix(screen_source.Camera.View));
                LightningDrawer.DrawBufferLineBatch(screen_source, rayOrigin, rayDestination, Color.White, true);
                screen_source.ScreenManager.SpriteBatch.End();
            }
		}


        public override void Update(RunersTime time)
        {
            BeamUpdate();

            // Runs once the ray has been cast; the beams end at target_point, the last point
            // reached.
            if (!buffered)
            {
                LightningDrawer drawer = new LightningDrawer(screen_source, true,true);
                drawer.AddBeam(rayOrigin, target_point, 10, 2, 2, Color.White, 255, 20);
                drawer.AddBeam(rayOrigin, target_point, 10, 2, 2, Color.White, 255, 20);
                drawer.AddBeam(rayOrigin, target_point, 2, 2, 2, Color.Yellow, 255, 20);
                screen_source.objects.Add(drawer);
				
				// The bullet lasts for only this one update after firing.
				remove_me = true;
				CleanBody();
            }
        }
	}
}
