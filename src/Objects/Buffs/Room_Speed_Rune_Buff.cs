/*
 * A buff sourced from a room, with its data copied from one fixed master buff list entry.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    class Room_Speed_Rune_Buff:Buff
    {
        public Room_Speed_Rune_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[86];
            source_type = UpdatableType.Room;
        }
    }
}
