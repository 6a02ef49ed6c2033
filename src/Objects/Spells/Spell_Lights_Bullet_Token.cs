/*
 * Fires a token that moves in a straight line. Every 0.2 (checked with has_time_expired) while its
 * body exists, it plays a sound at a random pitch and scatters three Spell_Lights_Bullet
 * projectiles around itself, each given the token's direction. The token is removed when it
 * touches a body in Category.Cat1.
 */
using System;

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
	class Spell_Lights_Bullet_Token : Bullet
	{
		// custom
		private TimeSpan last_light_place_time = TimeSpan.Zero;

		public Spell_Lights_Bullet_Token(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
			: base((ushort)62, (int)unique_id_override, source, cast_data)
		{
			CreateStandardBody(Category.Cat11);
			SetBodyPosition();
			SetDirectionRotationStandard(direction_radians);

			apply_force_when_finalized = true;
		}

		public override float GetCurrentBulletSpeed()
		{
			return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
		}

		public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{
			// Only Cat1 contacts end the token. Because the method returns false, no contact is
			// ever resolved physically, so the token passes through everything.
			if (b.Body.CollisionCategories == Category.Cat1)
			{
				Die();
			}
			return false;
		}

		public override void Die()
		{
			// remove_me keeps the body from being cleaned twice when several Cat1 contacts arrive.
			if (remove_me == false)
			{
				CleanBody();
				remove_me = true;
			}
		}

		public override void Update(RunersTime time)
		{
			base.Update(time);

			if (body != null && uber_Misc.has_time_expired(0.2f, last_light_place_time, time))
			{
				// Stamping the time first restarts the 0.2 interval.
				last_light_place_time = time.gameTime;

				// The pitch argument is RandomFloat() - 0.5, so each placement sounds a little
				// different.
				screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, Runers.Utilities.Globals.RandomFloat() - 0.5f, 0);

				// spawn lights
				for (int i = 0; i < 3; i++)
				{
					// Each light spawns at its own random offset from the token, with each axis
					// set by RandomFloat(2) - 1.
					Vector2 spawn_position = body.Position + new Vector2(Runers.Utilities.Globals.RandomFloat(2) - 1, Runers.Utilities.Globals.RandomFloat(2) - 1);

					Spell_Lights_Bullet bullet = new Spell_Lights_Bullet(spell_source, spawn_position, -1, spell_cast_data);

					// The direction is copied before FinalizeSetup runs on the new light.
					bullet.direction = direction;
					bullet.FinalizeSetup();

					// The lights are added to the spell's bullet list, not owned by the token.
					spell_source.bullets.Add(bullet);
				}
			}
		}
	}
}
