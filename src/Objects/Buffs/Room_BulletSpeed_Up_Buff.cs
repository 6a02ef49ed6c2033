/*
 * Defines a buff sourced from a room, with its data taken from entry 77 of the master buff list.
 */
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_BulletSpeed_Up_Buff : Buff
    {
        public Room_BulletSpeed_Up_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[77];
            source_type = UpdatableType.Room;
        }
    }
}
