/*
 * Fires a projectile that passes through victims on its way out and starts a homing return trip
 * the first time it touches a wall. It damages victims only on the way back to its caster.
 * CollisionEvent sets the bounding_home flag. Update reads that flag each tick to pick the trail
 * effect and, once it is set, to steer the body toward the owner. Die removes the bullet when it
 * gets within 0.3 of the owner or the owner is gone.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;

using Runers.Utilities;

using UberLibrary;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	class Spell_Homeward_Bound_Bullet : Bullet
	{
		// custom
		private bool bounding_home = false;
		private float original_direction_radians;

		public Spell_Homeward_Bound_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
			: base((ushort)68, (int)unique_id_override, source, cast_data)
		{
			CreateStandardBody(Category.Cat11);
			SetBodyPosition();
			SetDirectionRotationStandard(direction_radians);
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
			apply_force_when_finalized = true;
			original_direction_radians = direction_radians;
		}

		public override float GetCurrentBulletDamage()
		{
			return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
		}

		public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{
			if (StandardBulletCollisionVictimCheck(b))
			{
				// Because && short-circuits, OnHit is reached only once bounding_home is set, and
				// the hit sound plays only when OnHit reports success. Returning false lets the
				// bullet pass through the victim either way.
				if (bounding_home && ((Updatable)b.Body.UserData).OnHit(this))
				{
					screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
				}
				return false;
			}

			if (StandardBulletCollisionWallCheck(b, false))
			{
				if (!bounding_home)
				{
					bounding_home = true;
					screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels);
					screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
				}
				// Returning true keeps the wall contact, so the body really collides. Later wall
				// touches keep the contact but do not trigger the switch effects again.
				return true;
			}
			return false;
		}

		public override void Die(bool expired)
		{
			// This guard keeps a second Die call from cleaning the body again.
			if (remove_me)
			{
				return;
			}

			remove_me = true;
			CleanBody();
		}

		public override void Update(RunersTime time)
		{
			base.Update(time);

			// Everything below reads body, so the update stops once the body is gone.
			if (body == null)
			{
				return;
			}

			// make particle
			if (!bounding_home)
			{
				((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = body.Rotation;
				// Just before this trigger, the first emitter's release rotation is set to the
				// body rotation so the trail lines up with the flight direction.
				screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);
			}
			else
			{
				((List<Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail2))[0].ReleaseRotation.Value = body.Rotation;
				screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);

				if (spell_source.owner == null || spell_source.owner.body == null)
				{
					Die(true);
				}
				else
				{
					// The pull toward the owner is a third of the base speed, and the cap below is
					// a sixth. For example, a base speed of 12 gives a force of 4 and a top speed
					// of 2.
					ApplyForce(uber_Misc.GetVectorToVector(body.Position, spell_source.owner.body.Position), base_bullet_speed / 3.0f);
					EnforceMaxSpeed(base_bullet_speed / 6.0f);

					// Within 0.3 of the owner the bullet is taken back and removed.
					if (Vector2.Distance(body.Position, spell_source.owner.body.Position) < 0.3f)
					{
						Die(true);
					}
				}
			}
		}
	}
}
