/*
 * Fires a projectile that jabs at a fixed interval. Each jab casts a ray forward from a point
 * offset alternately to the bullet's left and right, then hits the first victim or wall the ray
 * finds with damage, knockback and a lightning burst. Update handles the timing and the raycast,
 * RayCollisionEvent handles what the ray found, and MakeDeathLightning draws the impact sparks.
 * The body itself ends on its first touch of a wall or victim. Each jab removes the bullet's id
 * from the victim's recently_hit_by, so later jabs from the same bullet can land again.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

using ProjectMercury;

using Runers.Utilities;

using UberLibrary;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	#region " ----- Spell_KnarksonsShockJabs_Bullet -----"

	class Spell_KnarksonsShockJabs_Bullet : Bullet
	{
		private Vector2 rayOrigin = Vector2.Zero;
		private Vector2 rayDestination = Vector2.Zero;

		Fixture target_fixture; // Holds some info about the shape the raycast may collide with
		Vector2 target_point;

		/// <summary>
		/// The interval between jabs, fixed once in the constructor.
		/// </summary>
		private float punch_period;
		private TimeSpan last_punch_time = TimeSpan.Zero;
		/// <summary>
		/// This value flips before every jab, so the ray origin alternates sides, and the first jab
		/// uses -1.
		/// </summary>
		private int direction_multiplier = 1;

		public Spell_KnarksonsShockJabs_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
			: base(134, unique_id_override, spell_source, cast_data)
		{
			CreateStandardBody(Category.Cat3);
			SetBodyPosition();
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
			SetDirectionRotationStandard(direction_radians);

			apply_force_when_finalized = true;

			// Component 0 divided by the cast's bullet speed. For example, 2 / 8 gives 0.25, so a
			// faster cast jabs more often.
			punch_period = (GetComponent(spell_source, 0) / spell_cast_data.bullet_speed);
		}

		public override float GetCurrentBulletDamage()
		{
			return GetComponent(spell_source, 2) * spell_cast_data.base_damage_modifier;
		}

		public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{
			// die on hitting a wall or a victim
			if (StandardBulletCollisionWallCheck(b, false) || StandardBulletCollisionVictimCheck(b))
			{
				// Touching any wall or victim ends the bullet; damage comes only from the ray.
				Die(true);
			}

			// This always returns false, so the body never physically collides.
			return false;
		}

		public override void Update(RunersTime time)
		{
			base.Update(time);

			// Once the bullet is flagged for removal, no more jabs or arcs are made.
			if (!remove_me)
			{
				// update raycast
				if (uber_Misc.has_time_expired(punch_period, last_punch_time, time))
				{
					direction_multiplier *= -1;
					last_punch_time = time.gameTime;

					// calculate origin based on last position plus direction
					rayOrigin = uber_Misc.RotateAboutOrigin(body.Position + (direction * 0.25f), body.Position, 90 * direction_multiplier);
					// The origin is a point 0.25 ahead of the body, turned 90 about the body with
					// the sign from direction_multiplier. The ray then runs parallel to the flight
					// direction for the bullet's range.
					rayDestination = rayOrigin + Vector2.Multiply(direction, bullet_data.range);

					// update raycast positions
					uber_Misc.RayCast(rayOrigin, rayDestination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

					if (target_fixture != null)
					{
						RayCollisionEvent(target_fixture, target_point);
					}

					// make lightning
					LightningDrawer drawer_new = new LightningDrawer(screen_source, true, true);
					// Each jab draws a new light-blue beam from the ray origin to target_point.
					drawer_new.AddBeam(rayOrigin, target_point, 5.0f, 5.0f, 1, Color.LightBlue, 255, 20);
					screen_source.objects.Add(drawer_new);
				}

				// always draw death lightning
				LightningDrawer drawer = new LightningDrawer(screen_source, true, true);
				// Every tick while the bullet is alive, two white arcs between random points
				// within 0.30 of the body surround it.
				drawer.AddBeam(uber_Misc.RandomPointOnCircle(body.Position, 0.30f), uber_Misc.RandomPointOnCircle(body.Position, 0.30f), 5.0f, 5.0f, 1, Color.White, 255, 20);
				drawer.AddBeam(uber_Misc.RandomPointOnCircle(body.Position, 0.30f), uber_Misc.RandomPointOnCircle(body.Position, 0.30f), 5.0f, 5.0f, 1, Color.White, 255, 20);
				screen_source.objects.Add(drawer);
			}
		}

		public override bool RayCollisionEvent(Fixture b, Vector2 hit_point)
		{
			// Victims are checked first, so a victim hit returns true before the wall check runs.
			if (StandardBulletCollisionVictimCheck(b))
			{
				// make phantom body so screen check doesn't freak out
				Body phantom_body = new Body(screen_source.World);
				// The temporary body marks the hit point in the world and is released again at the
				// end of this branch.
				phantom_body.Position = hit_point;

				MakeDeathLightning(hit_point);

				// sounds & effects
				screen_source.PlaySEMSoundEffect(hit_point, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

				// The victim is read from the hit body's UserData. The knockback impulse pushes it
				// along the flight direction with five times current_density, applied at the hit
				// point rather than the centre.
				Updatable iter_victim = (Updatable)b.Body.UserData;

				// applies knockback and damage
				b.Body.ApplyLinearImpulse(Vector2.Multiply(direction, current_density * 5), hit_point);
				iter_victim.OnHit(this);

				// hacky way to prevent shredding ---- must be called after OnHit!!!
				if (iter_victim.updatable_type != UpdatableType.Destructible)
				{
					((Entity)iter_victim).recently_hit_by.Remove(unique_instance_id);
				}
				else
				{
					((Destructible)iter_victim).recently_hit_by.Remove(unique_instance_id);
				}

				// The phantom body is released once damage and knockback have been applied.
				CleanBody(ref phantom_body);
				return true;
			}

			// A wall stops the ray with sparks and a sound but deals no damage or knockback.
			if (StandardBulletCollisionWallCheck(b, false))
			{
				MakeDeathLightning(hit_point);
				screen_source.PlaySEMSoundEffect(hit_point, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
				return true;
			}

			// Any other fixture is reported as not handled.
			return false;
		}

		private void MakeDeathLightning(Vector2 origin)
		{
			// make lightning
			LightningDrawer drawer = new LightningDrawer(screen_source, true, true);

			// Eight beams run from the impact point to random points within 0.6, mostly white with
			// yellow and peach-puff ones mixed in, and all are added through one drawer.
			drawer.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5.0f, 5.0f, 1, Color.White, 255, 20);

			drawer.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5.0f, 5.0f, 1, Color.Yellow, 255, 20);
			drawer.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5.0f, 5.0f, 1, Color.White, 255, 20);
			drawer.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5.0f, 5.0f, 1, Color.White, 255, 20);
			drawer.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5.0f, 5.0f, 1, Color.PeachPuff, 255, 20);

			drawer.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5.0f, 5.0f, 1, Color.White, 255, 20);

			drawer.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5.0f, 5.0f, 1, Color.PeachPuff, 255, 20);
			drawer.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5.0f, 5.0f, 1, Color.White, 255, 20);

			screen_source.objects.Add(drawer);
		}
	}

	#endregion
}
