/*
 * Debuff that stuns its target in short pulses while it lasts. StepCB, the step callback set for
 * buff 309 in the spell data, toggles the Stun flag from the last_stun stamp: stun_dur seconds
 * stunned, then stun_cd seconds free, a cycle of about 0.6 s.
 */
using System;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_EarthBoss2_SandSpray_Buff : Buff
    {
        float stun_cd = 0.4f;
        float stun_dur = 0.2f;

        /// <summary>
        /// Starts at zero, so the first step with enough game time elapsed stuns at once. Clone
        /// does not copy it, so a copy starts from zero as well.
        /// </summary>
        TimeSpan last_stun = TimeSpan.Zero;

        public Spell_EarthBoss2_SandSpray_Buff(Updatable source) 
        {
            buff_data = MasterSpellObject.master_buff_list[309];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override Buff Clone()
        {
            Spell_EarthBoss2_SandSpray_Buff b = new Spell_EarthBoss2_SandSpray_Buff(source);
            Copy(b);
            b.stun_cd = stun_cd;
            b.stun_dur = stun_dur;
            return b;
        }

        public static void StepCB(Buff b)
        {
            Spell_EarthBoss2_SandSpray_Buff sp_buff = b as Spell_EarthBoss2_SandSpray_Buff;
            PhysicsGameScreen pgs = sp_buff.source.screen_source;

            if ((sp_buff.status_effects & BuffStatus.Stun) != BuffStatus.Stun &&
                uber_Misc.has_time_expired(sp_buff.stun_cd + sp_buff.stun_dur, sp_buff.last_stun, pgs.time))
            {
                sp_buff.AddStatusEffect(BuffStatus.Stun);
                sp_buff.last_stun = pgs.time.gameTime;
            }

            // This check runs after the stun branch in the same step; last_stun has just been set,
            // so the 0.2 s release waits for a later step.
            if ((sp_buff.status_effects & BuffStatus.Stun) == BuffStatus.Stun &&
                uber_Misc.has_time_expired(sp_buff.stun_dur, sp_buff.last_stun, pgs.time))
            {
                sp_buff.RemoveStatusEffect(BuffStatus.Stun);
            }
        }
    }
}
