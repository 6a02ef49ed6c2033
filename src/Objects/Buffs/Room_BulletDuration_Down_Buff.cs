/*
 * A buff that takes its data from one fixed entry of the master buff list and marks its source as
 * a room.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_BulletDuration_Down_Buff : Buff
    {
        public Room_BulletDuration_Down_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[74];
            source_type = UpdatableType.Room;
        }
    }
}
