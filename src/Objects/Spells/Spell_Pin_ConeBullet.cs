/*
 * Defines a cone-shaped beam that pins its original victim. During its life, CollisionEvent
 * latches onto the first other victim that accepts a hit, and while latched Update draws a green
 * lightning beam from the original victim, or from the cone's origin, to the latch target. When
 * Die runs, it applies the on-hit Spell_Pin_Buff and resets velocities. If a latch happened, this
 * affects both victims; otherwise it affects the original victim alone, and only if a wall lies
 * along the cast direction within the cone's length. A Destructible original victim turns all of
 * this off. The body is removed only in Update, once latch_duration from component 0 has passed.
 */
using System;

using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;

using Runers.Utilities;

using UberLibrary;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	class Spell_Pin_ConeBullet : Bullet
	{
		// custom -----------------------------------
		private bool latched = false;
		/// <summary>
		/// This is set only by a victim latch, and it tells Die to pin two victims instead of
		/// looking for a wall.
		/// </summary>
		private bool should_latch = false;
		private Updatable latch_victim = null;
		/// <summary>
		/// The point where the latch attaches. Vector2.Zero also serves as the not-set value in
		/// Update.
		/// </summary>
		private Vector2 latch_point = Vector2.Zero;
		private Updatable original_victim = null;

		/// <summary>
		/// The last known latch position, kept so the beam still has an end after the latch
		/// victim's body is gone.
		/// </summary>
		private Vector2 last_latch_point = Vector2.Zero;
		private Vector2 origin = Vector2.Zero;

		/// <summary>
		/// This flag lets Die run its effects once only.
		/// </summary>
		private bool dead = false;
		// custom -----------------------------------

		private float size = 1.0f;
		private float size_multiplier = 1.0f;

		/// <summary>
		/// Replaced by component 0 in the constructor and compared against fire_time in Update.
		/// </summary>
		private float latch_duration = 5.0f;

		public Spell_Pin_ConeBullet(Spell spell_source, Vector2 originn, float direction_radians, Updatable victim, int unique_id_override, SpellCastData cast_data)
			: base(205, unique_id_override, spell_source, cast_data)
		{
			// buffs
			applies_on_hit.Add(new Objects.Buffs.Spell_Pin_Buff(this));

			size = current_bullet_size;
			size_multiplier = visual_scale;

			// physics
			Vertices pink_vertices = new Vertices();

			// The polygon is a trapezoid with a base 1 wide at the origin that widens to 2*size/3
			// at distance size along -Y. For example, with size 3 the far edge spans x from -1 to
			// 1 at y = -3.
			pink_vertices.Add(new Vector2(-0.5f, 0));
			pink_vertices.Add(new Vector2(-size * 0.33333334f, -size));
			pink_vertices.Add(new Vector2(size * 0.33333334f, -size));
			pink_vertices.Add(new Vector2(0.5f, 0));

			// physics body
			body = BodyFactory.CreatePolygon(screen_source.World, pink_vertices, 1f);

			body.CollisionCategories = Category.Cat11;
			body.OnCollision += CollisionEvent;

			body.UserData = this;

			body.Position = originn;

			origin = originn;

			original_victim = victim;
			latch_duration = GetComponent(spell_source, 0);

			// Adding a quarter turn turns the polygon's -Y axis to point along the cast direction.
			SetDirectionRotationStandard(direction_radians + (float)(Math.PI / 2));
		}

		public override void Die(bool expired)
		{
			if (dead)
			{
				return;
			}

			dead = true;

			// Pinning applies only while the original victim still has a body and is not a
			// Destructible.
			if (original_victim != null && original_victim.body != null && original_victim.updatable_type != UpdatableType.Destructible)
			{
				// nothing latched on hit; try attaching to a wall instead
				if (!should_latch)
				{
					Fixture output_fixture = null;
					Vector2 output_vect = Vector2.Zero;

					// check if we are near a wall, so we can attach last given point
					uber_Misc.RotateDirectionVector(ref direction, (float)(Math.PI / -2));
					// This runs after the quarter turn has been taken back out of direction. The
					// ray runs from the origin along the cast direction for the cone's length, and
					// RayCollisionCheckk lets only walls count.
					uber_Misc.RayCast(origin, origin + Vector2.Multiply(direction, size), RayCollisionCheckk, ref output_fixture, ref output_vect, screen_source.World);

					// is near wall
					if (output_fixture != null)
					{
						latch_point = output_vect;

						latched = true;
						// Wall pinning gives the on-hit buffs to the original victim alone and
						// resets its velocities.
						uber_Misc.ApplyBuffs(original_victim, this, Runers.Utilities.Enums.BuffSourceList.AppliesOnHit);

						original_victim.body.ResetDynamics();

						screen_source.PlaySEMSoundEffect(latch_point, spell_source.s_explode2, spell_source.s_explode2_volume);
					}
				}
				// apply stun
				else
				{
					// Both the original and the latched victim get the on-hit buffs and have their
					// velocities reset.
					uber_Misc.ApplyBuffs(original_victim, this, Runers.Utilities.Enums.BuffSourceList.AppliesOnHit);
					uber_Misc.ApplyBuffs(latch_victim, this, Runers.Utilities.Enums.BuffSourceList.AppliesOnHit);

					original_victim.body.ResetDynamics();
					latch_victim.body.ResetDynamics();

					screen_source.PlaySEMSoundEffect(original_victim.body.Position, spell_source.s_explode2, spell_source.s_explode2_volume);
				}
			}

			// do NOT clean body
		}

		/// <summary>
		/// Ray filter used by Die, which returns true only for fixtures that pass the standard wall
		/// check.
		/// </summary>
		public bool RayCollisionCheckk(Fixture b)
		{
			// return if we need to return early
			if (StandardBulletCollisionWallCheck(b, false))
			{
				return true;
			}
			return false;
		}

		public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{
			// if original victim, this can't target anyone else
			if (original_victim != null && original_victim.updatable_type == UpdatableType.Destructible)
			{
				// A Destructible original victim turns off all latching, so the cone passes
				// through everything.
				return false;
			}

			// The cone latches once, onto the first victim whose OnHit succeeds, and skips Cat9
			// bodies. OnHit is checked last, so it runs only when the other tests pass.
			if (StandardBulletCollisionVictimCheck(b) && b.Body.CollisionCategories != Category.Cat9 && !latched && ((Updatable)b.Body.UserData).OnHit(this))
			{
				latched = true;
				latch_point = b.Body.Position;
				latch_victim = (Updatable)b.Body.UserData;
				should_latch = true;
			}
			// This always returns false, so the cone never physically pushes what it overlaps.
			return false;
		}

		public override void Update(RunersTime time)
		{
			base.Update(time);

			if (latched)
			{
				// The beam follows a latch victim that still has a body; otherwise it ends at the
				// stored latch point.
				if (latch_victim != null && latch_victim.body != null)
				{
					last_latch_point = latch_victim.body.Position;
				}
				else if (latch_point != Vector2.Zero)
				{
					last_latch_point = latch_point;
				}

				// draw large lightning beam
				LightningDrawer drawer = new LightningDrawer(screen_source);
				// The beam starts at the original victim while it has a body and falls back to the
				// cone's origin.
				drawer.AddBeam(original_victim != null && original_victim.body != null ? original_victim.body.Position : origin, last_latch_point, 4.0f, 3.0f, 1, Color.Green, 255, 90);
				screen_source.objects.Add(drawer);
			}

			// if expired, die
			if (uber_Misc.has_time_expired(latch_duration, fire_time, time))
			{
				// Removal happens only here, measured from fire_time, because Die leaves the body
				// in place.
				remove_me = true;
				CleanBody();
			}
		}
	}
}
