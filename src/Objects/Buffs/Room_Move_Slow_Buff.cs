/*
 * A room-sourced buff whose data is read from a fixed entry of the master buff list.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    class Room_Move_Slow_Buff:Buff
    {
        public Room_Move_Slow_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[66];
            source_type = UpdatableType.Room;
        }
    }
}
