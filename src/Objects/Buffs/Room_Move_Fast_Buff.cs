/*
 * A buff sourced from the room, whose data comes from entry 67 of the master buff list when it is
 * constructed.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_Move_Fast_Buff:Buff
    {
        public Room_Move_Fast_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[67];
            source_type = UpdatableType.Room;
        }
    }
}
