/*
 * Caster buff for the druid toggle; its removal callback makes the source spell recompute its shot
 * timings, so the source must be a Spell.
 */
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Druid_Buff : Buff
    {
        public Spell_Druid_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(short)0];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public static void RemovedCB(Buff b)
        {
            ((Spell)b.source).SetSpellShotTimings();
        }
    }
}
