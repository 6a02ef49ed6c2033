/*
 * Caster buff that drains the owner of its source spell while it lasts, and makes that spell
 * recompute its shot timings when removed. CallbackStep uses last_hurt_time as a throttle, so the
 * owner loses 0.30 health at most once every 0.25 seconds, about 1.2 per second.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_ROBOverdrive_Buff : Buff
    {
        TimeSpan last_hurt_time = TimeSpan.Zero;

        public Spell_ROBOverdrive_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(short)343];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override Buff Clone()
        {
            Spell_ROBOverdrive_Buff to_ret = new Spell_ROBOverdrive_Buff(source);
            Copy(to_ret);
            return to_ret;
        }

        public static void RemovedCB(Buff b)
        {
            ((Spell)b.source).SetSpellShotTimings();
        }

        public static void CallbackStep(Buff b)
        {
            Updatable owner = ((Spell)b.source).owner;
            if (owner != null)
            {
                // Owners that are not an Entity, like a null owner, take no drain.
                Entity owner_as_entity = owner as Entity;
                if (owner_as_entity != null)
                {
                    // The throttle is measured on the owner's screen clock, and last_hurt_time
                    // moves only when a drain actually happens.
                    if (uber_Misc.has_time_expired(0.25f, ((Spell_ROBOverdrive_Buff)b).last_hurt_time, owner_as_entity.screen_source.time))
                    {
                        ((Spell_ROBOverdrive_Buff)b).last_hurt_time = owner_as_entity.screen_source.time.gameTime;
                        owner_as_entity.RemoveHealth(0.30f, Hittable.RemoveHealthType.Self);
                    }
                }
            }
        }
    }

   
}
