/*
 * A buff placer that sticks to a host and puts a heat buff on anything it touches. The constructor
 * puts it on the host and plays the spell's fire sound. Its size is component 0 times the cast's
 * bullet size, and its duration is component 1 times the spell's bullet duration. Each Update
 * follows the host and emits puddle particles, and the placer dies as soon as the host loses its
 * body or is removed.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_EminatingHeat_Buff_Placer:BuffPlacer
    {
        /// <summary>
        /// The host it follows; it is read every Update, so it must stay set for the placer's whole
        /// life.
        /// </summary>
        private Updatable victim;
		public Spell_EminatingHeat_Buff_Placer(Spell spell_source, Updatable host, int unique_id_override, SpellCastData cast_data)
            :base(28, spell_source, spell_source.screen_source, unique_id_override, cast_data)
		{
			applies_on_contact.Add(new Runers.Objects.Buffs.Spell_EminatingHeat_Buff(this));
			// Starts on the host so that the first contact check is in the right place.
			body.Position = host.body.Position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
			victim = host;
		}

        public override float GetCurrentBulletSize()
        {
            // Component 0 times the cast's bullet size; 1.5 and 2 give 3.
            return GetComponent(spell_source, 0) * spell_cast_data.bullet_size;
        }

        public override float GetCurrentBulletDuration()
        {
            return GetComponent(spell_source, 1) * spell_source.GetCurrentBulletDuration();
        }

		public override void Update(RunersTime time)
		{
			// The base update runs first and may end the placer, which is why later steps check
			// body and remove_me.
			base.Update(time);

			// If the host is gone, the placer goes with it and does no more work this frame.
			if(victim.body == null || victim.remove_me)
			{
				Die();
				return;
			}

			if(body != null)
			{
				// Moved to the host's position every frame.
				body.Position = victim.body.Position;
			}

			// No particle is fired on the frame the placer is removed.
			if (!remove_me)
			{
				//Particles
				screen_source.TriggerPEMParticle(spell_source.particle_placer_puddle, MyPositionInPixels, visual_scale);
			}
		}
	}
}
