/*
 * A buff sourced from the room, whose data is entry 75 of the master buff list.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_BulletDuration_Up_Buff : Buff
    {
        public Room_BulletDuration_Up_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[75];
            source_type = UpdatableType.Room;
        }
    }
}
