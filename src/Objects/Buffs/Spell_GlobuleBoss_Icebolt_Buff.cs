/*
 * Builds a buff from entry 246 of the master buff list, recording the given updatable as its
 * placer-type source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_GlobuleBoss_Icebolt_Buff : Buff
    {
        public Spell_GlobuleBoss_Icebolt_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[246];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
