/*
 * A room-sourced buff that takes its data from a fixed entry of the master buff list.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;

namespace Runers.Objects.Buffs
{
    class Room_Earth_Rune_Buff:Buff
    {
        public Room_Earth_Rune_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[81];
            source_type = UpdatableType.Room;
        }
    }
}
