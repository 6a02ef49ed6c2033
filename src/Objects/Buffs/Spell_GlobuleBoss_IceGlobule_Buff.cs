/*
 * Buff that takes its data from entry 248 of the master buff list and records an enemy-type
 * updatable as its source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_GlobuleBoss_IceGlobule_Buff : Buff
    {
        public Spell_GlobuleBoss_IceGlobule_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[248];
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
