/*
 * Sand Spray is a bullet-applied buff that stuns its host again and again. Each recalculation
 * reloads the duration, the stun cooldown (component 2) and the stun length (component 1). StepCB
 * is a static per-step callback that switches the Stun status on and off, using last_stun as the
 * only timer.
 */
using System;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_SandSpray_Buff : Buff
    {
        float stun_cd;
        float stun_dur;
        TimeSpan last_stun = TimeSpan.Zero;

        public Spell_SandSpray_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[158];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        /// <summary>
        /// The clone copies the stun timings but not last_stun, so it starts from TimeSpan.Zero and
        /// is free to stun at once.
        /// </summary>
        public override Buff Clone()
        {
            Spell_SandSpray_Buff result = new Spell_SandSpray_Buff(source);
            Copy(result);
            result.stun_cd = stun_cd;
            result.stun_dur = stun_dur;
            return result;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            stun_cd = GetComponent(2);
            stun_dur = GetComponent(1);
        }

        public static void StepCB(Buff b)
        {
            var sandspray = b as Spell_SandSpray_Buff;
            var screen = sandspray.source.screen_source;
            // The wait before the next stun is cooldown plus stun length measured from the start
            // of the last stun. With a cooldown of 2 and a stun of 1, a stun that starts at 5 s
            // ends at 6 s and the next one starts at 8 s.
            if ((sandspray.status_effects & BuffStatus.Stun) != BuffStatus.Stun &&
                uber_Misc.has_time_expired(sandspray.stun_cd + sandspray.stun_dur, sandspray.last_stun, screen.time))
            {
                sandspray.AddStatusEffect(BuffStatus.Stun);
                sandspray.last_stun = screen.time.gameTime;
            }

            // The removal test uses the same last_stun stamp that was set when the stun began, so
            // the stun lasts stun_dur seconds.
            if ((sandspray.status_effects & BuffStatus.Stun) == BuffStatus.Stun &&
                uber_Misc.has_time_expired(sandspray.stun_dur, sandspray.last_stun, screen.time))
                sandspray.RemoveStatusEffect(BuffStatus.Stun);
        }
    }
}
