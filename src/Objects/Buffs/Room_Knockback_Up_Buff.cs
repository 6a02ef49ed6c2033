/*
 * Defines a room-sourced buff whose data comes from entry 71 of the master buff list; no source
 * object is set.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_Knockback_Up_Buff : Buff
    {
        public Room_Knockback_Up_Buff()
        {
            this.buff_data = MasterSpellObject.master_buff_list[71];
            this.source_type = Runers.Utilities.UpdatableType.Room;
        }
    }
}
