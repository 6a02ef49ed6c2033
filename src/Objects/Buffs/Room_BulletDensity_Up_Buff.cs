/*
 * A buff that takes its data from one fixed entry of the master buff list and marks its source as
 * a room.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_BulletDensity_Up_Buff : Buff
    {
        public Room_BulletDensity_Up_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[73];
            source_type = UpdatableType.Room;
        }
    }
}
