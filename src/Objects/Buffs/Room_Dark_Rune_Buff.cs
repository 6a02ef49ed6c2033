/*
 * Room-sourced buff whose data comes from the RoomDarkRuneBuff entry of the master buff list.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_Dark_Rune_Buff : Buff
    {
        public Room_Dark_Rune_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RoomDarkRuneBuff];
            source_type = UpdatableType.Room;
        }
    }
}
