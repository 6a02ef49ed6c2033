/*
 * Defines a room-sourced buff whose data is entry 79 of the master buff list.
 */
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_Fire_Rune_Buff : Buff
    {
        public Room_Fire_Rune_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[79];
            source_type = UpdatableType.Room;
        }
    }
}
