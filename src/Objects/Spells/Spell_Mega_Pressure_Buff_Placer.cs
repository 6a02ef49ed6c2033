/*
 * Mega Pressure placer: buff placer type 31 that applies a Mega Pressure buff on contact. It is
 * launched along a direction, with the launch force deferred until finalization. Every 0.1 s of
 * game time it strikes all potential victims within its size with a force from component 0. Each
 * update also emits the trail particle at its position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
	class Spell_Mega_Pressure_Buff_Placer : BuffPlacer
	{
		float force;
		TimeSpan last_tick = TimeSpan.Zero;

		public Spell_Mega_Pressure_Buff_Placer(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) : 
			base(31, spell_source, spell_source.screen_source ,unique_id_override, cast_data)
		{
            applies_on_contact.Add(new Runers.Objects.Buffs.Spell_Mega_Pressure_Buff(this));
			SetDirectionRotationStandard(direction_radians);
			SetBodyPosition();
			// The push strength is read once at creation, so later changes to component 0 do not
			// affect placers already in the world.
			force = GetComponent(spell_source,0);
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
			apply_force_when_finalized = true;
		}

        public override float GetCurrentBulletSize()
        {
			return GetComponent(spell_source, 2) * spell_cast_data.bullet_size;
        }
		
		public override void  Update(Utilities.RunersTime time)
		{
			base.Update(time);

			// The base update may mark the placer for removal; returning here stops particles and
			// pulses on the frame it is removed.
			if (remove_me == true)
				return;

			screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);

			// last_tick starts at zero, so the first pulse can fire on the first update; after
			// that at most one pulse fires per 0.1 s.
			if (uber_Misc.has_time_expired(0.1f, last_tick, time))
			{
				uber_Misc.AOEHit(screen_source, this, body.Position, current_bullet_size, PerformAOE,spell_source.GetPotentialEntityVictimTypes());
				last_tick = time.gameTime;
			}
		}

		public void PerformAOE(Updatable source, Updatable target)
		{
			Vector2 dir = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
			// The force is applied opposite to the vector from the placer to the target, so
			// victims are pulled toward the placer rather than pushed away.
			target.ApplyForce(-dir, force);
		}
	}
}
