/*
 * Periodically stuns whatever carries it. StepCB receives the buff each step. While there is no
 * Stun, it adds Stun once stun_cd + stun_dur has passed since last_stun, and it removes Stun once
 * stun_dur has passed since last_stun. Because last_stun is stamped when a stun begins, both waits
 * count from that start. With stun_cd 3 and stun_dur 1, a stun at second 0 ends at 1 and the next
 * begins at 4.
 */
using System;

using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_AirBoss2_SandSpray_Swirl_Buff : Buff
    {
        private float stun_cd;
        private float stun_dur;
        private TimeSpan last_stun = TimeSpan.Zero;

        public Spell_AirBoss2_SandSpray_Swirl_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[327];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override Buff Clone()
        {
            Spell_AirBoss2_SandSpray_Swirl_Buff clone = new Spell_AirBoss2_SandSpray_Swirl_Buff(source);
            this.Copy(clone);
            // Both durations are copied but last_stun is not, so a clone starts counting from
            // TimeSpan.Zero.
            clone.stun_cd = this.stun_cd;
            clone.stun_dur = this.stun_dur;
            return clone;
        }

        public static void StepCB(Buff b)
        {
            Spell_AirBoss2_SandSpray_Swirl_Buff my = b as Spell_AirBoss2_SandSpray_Swirl_Buff;
            PhysicsGameScreen source = my.source.screen_source;
            if ((my.status_effects & Buff.BuffStatus.Stun) != Buff.BuffStatus.Stun)
            {
                if (uber_Misc.has_time_expired(my.stun_cd + my.stun_dur, my.last_stun, source.time))
                {
                    my.AddStatusEffect(BuffStatus.Stun);
                    my.last_stun = source.time.gameTime;
                }
            }

            if ((my.status_effects & Buff.BuffStatus.Stun) == Buff.BuffStatus.Stun)
            {
                if (uber_Misc.has_time_expired(my.stun_dur, my.last_stun, source.time))
                {
                    my.RemoveStatusEffect(BuffStatus.Stun);
                }
            }
        }
    }
}
