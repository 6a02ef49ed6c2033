/*
 * Buff sourced from a player that takes all its data from the TRAIT_DYING_WISH entry of the master
 * buff list.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Trait_Dying_Wish_Buff : Buff
    {
        public Trait_Dying_Wish_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Globals.BUFF_ID_NAMES.TRAIT_DYING_WISH];
            source_type = UpdatableType.Player;
            this.source = source;
        }
    }
}
