/*
 * Spirit Keeper class buff: binds its master buff entry and marks a buff placer as its source.
 */
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Spirit_Keeper_Buff : Buff
    {
        public Spell_Spirit_Keeper_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ClassSpiritKeeperBuff];

            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
