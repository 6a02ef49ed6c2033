/*
 * Buff placer 78 pulls nearby entities toward itself. After the base update it emits the trail
 * particle each frame and, at most once every 0.1 s, runs an area hit of radius vacuumSize that
 * calls PerformAOE on each victim.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
	class Spell_FinalBoss_Vacuum_Buff_Placer : BuffPlacer
	{
		/// <summary>
		/// Game time of the last pull; starting at zero lets the first pull run on the first
		/// update.
		/// </summary>
		private TimeSpan last_tick = TimeSpan.Zero;

		float vacuumSize = 20.0f; // In meters

		/// <summary>
		/// Magnitude passed to ApplyForce on every pull, which at one pull per 0.1 s means about
		/// ten pulls a second.
		/// </summary>
		float force = 50.0f;

		public Spell_FinalBoss_Vacuum_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data) :
			base(78, spell_source, spell_source.screen_source, unique_id_override, cast_data)
		{
			body.Position = position;
			visual_scale = 5.0f;
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
		}

		public override void Update(RunersTime time)
		{
			base.Update(time);

			// Stops once the base update has marked the placer for removal.
			if (remove_me) return;

			if (body != null)
			{
				screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);

				if (uber_Misc.has_time_expired(0.1f, last_tick, time))
				{
					uber_Misc.AOEHit(screen_source, this, body.Position, vacuumSize, PerformAOE, spell_source.GetPotentialEntityVictimTypes());
					last_tick = time.gameTime;
				}
			}
		}

		public void PerformAOE(Updatable source, Updatable target)
		{
			
			Vector2 direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
			// The direction points from the placer to the target, so it is negated to pull the
			// target toward the placer.
			target.ApplyForce(-direction, force);

		}
	}
}
