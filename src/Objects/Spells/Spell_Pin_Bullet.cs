/*
 * Pin bullet: bullet type 204 that flies straight and stops on its first victim or wall. On a
 * non-expiry death it spawns a cone bullet at its own position and heading, which is given the
 * stored victim. That victim stays null when the bullet struck a wall.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
	class Spell_Pin_Bullet : Bullet
	{
		Updatable victim;
		public Spell_Pin_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
			base(204, unique_id_override, source, cast_data)
		{
			CreateStandardBody(Category.Cat3);
			SetBodyPosition();
			SetDirectionRotationStandard(direction_radians);
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
			apply_force_when_finalized = true;
		}

		public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{
			if (StandardBulletCollisionVictimCheck(b))
			{
				(b.Body.UserData as Updatable).OnHit(this);
				// The victim's velocities are cleared so the hit stops its motion before the
				// pulling cone takes over.
				b.Body.ResetDynamics();
				victim = b.Body.UserData as Updatable;
				Die(false);
				// Returning true keeps the contact active for this collision; a victim takes
				// priority over a wall when both checks could pass.
				return true;
			}
            if (StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;
            }
			return false;
		}

		public override void Die(bool expired)
		{
			// The remove_me guard stops a second Die call from spawning a second cone.
			if (remove_me == true)
				return;
			if (!expired)
			{
				// The cone reuses this bullet's unique instance id and cast data; its angle comes
				// from the travel direction vector.
				Spell_Pin_ConeBullet puller = new Spell_Pin_ConeBullet(spell_source, body.Position, uber_Misc.GetRadiansFromVector(direction), victim, unique_instance_id, spell_cast_data);
				puller.FinalizeSetup();
				spell_source.bullets.Add(puller);
			}
			base.Die(expired);
		}
	}
}
