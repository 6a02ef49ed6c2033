/*
 * A spell-sourced buff that rerolls its holder's speed about once a second. TotalRecalculateCustom
 * pulls the high and low bounds from components 0 and 1. The static BuffStep then picks a random
 * speed in that range and writes it to move and bullet speed, with its reciprocal going to both
 * cooldowns. It also plays a faster or slower sound, triggers a particle and refreshes the buff's
 * descriptions.
 */
using System;
using Runers;
using Runers.Utilities;
using Runers.Objects;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Buffs
{
    class Spell_TimeFlux_Buff : Buff
    {
        #region Variable Declarations

        /// <summary>
        /// These are the bounds of the random speed roll: high_value comes from component 0 and
        /// low_value from component 1.
        /// </summary>
        public float high_value;
        public float low_value;

        /// <summary>
        /// Game time of the last reroll, which has_time_expired compares against the screen clock
        /// with a one-second interval.
        /// </summary>
        public TimeSpan last_time_shift = TimeSpan.Zero;

        private int sound_faster = -1;
        private int sound_slower = -1;
        private int particle = -1;

        #endregion

        #region Initialization Functions

        public Spell_TimeFlux_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.TimeFluxBuff];
            source_type = UpdatableType.Spell;
            this.source = source;

            // Sound and particle ids come from the source's screen, so the source must already
            // have a screen_source when the buff is built.
            sound_faster = source.screen_source.RegisterSEMSoundEffect("sfx/spells/time_flux_faster");
            sound_slower = source.screen_source.RegisterSEMSoundEffect("sfx/spells/time_flux_slower");
            particle = source.screen_source.RegisterPEMParticle("particles/xml/time_flux_trigger");
        }

        public override Buff Clone()
        {
            Spell_TimeFlux_Buff clone = new Spell_TimeFlux_Buff(this.source);
            Copy(clone);
            // The range bounds are copied on top of Copy; last_time_shift is not, so a clone
            // starts at Zero.
            clone.high_value = high_value;
            clone.low_value = low_value;
            return clone;
        }

        #endregion

        #region Calculation Functions

        public override void TotalRecalculateCustom()
        {
            high_value = GetComponent(0);
            low_value = GetComponent(1);
        }

        #endregion

        #region Callback Functions

        public static void BuffStep(Buff b)
        {
            Spell_TimeFlux_Buff casted_buff = b as Spell_TimeFlux_Buff;

            if (UberLibrary.uber_Misc.has_time_expired(1f, casted_buff.last_time_shift, casted_buff.afflicted_updatable.screen_source.time))
            {
                casted_buff.last_time_shift = casted_buff.afflicted_updatable.screen_source.time.gameTime;

                float speed = Runers.Utilities.Globals.RandomFloatBetween(casted_buff.low_value, casted_buff.high_value);
                casted_buff.move_speed = speed;
            // Cooldowns scale inversely to speed: a roll of 2 gives speed 2 and cooldowns of 0.5,
            // and a roll of 0.5 gives speed 0.5 and cooldowns of 2.
            casted_buff.cooldown = 1 / speed;
            casted_buff.global_cooldown = 1 / speed;
            casted_buff.bullet_speed = speed;

            // A roll of exactly 1 counts as faster.
            if (speed >= 1)
                casted_buff.afflicted_updatable.screen_source.PlaySEMSoundEffect(casted_buff.afflicted_updatable.body.Position, casted_buff.sound_faster, .06f);
            else
                casted_buff.afflicted_updatable.screen_source.PlaySEMSoundEffect(casted_buff.afflicted_updatable.body.Position, casted_buff.sound_slower, .06f);

            casted_buff.afflicted_updatable.screen_source.TriggerPEMParticle(casted_buff.particle, casted_buff.afflicted_updatable.MyPositionInPixels);

                casted_buff.buff_data.update_descriptions(casted_buff);
            }
        }
        #endregion
    }
}
