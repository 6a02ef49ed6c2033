/*
 * Builds a buff whose data is master buff list entry 356, with the given enemy recorded as its
 * source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Enemy_Zombie_Underlord_Curse_Buff : Buff
    {
        public Enemy_Zombie_Underlord_Curse_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[356];
            source_type = UpdatableType.Enemy;
            this.source = source;
        }
    }
}
