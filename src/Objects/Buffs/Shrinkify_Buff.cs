/*
 * Buff applied by a room: its data is entry 345 of the master buff list, and it records the room
 * and the shrinkify event name as its source.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Shrinkify_Buff : Buff
    {
        public Shrinkify_Buff(Updatable source)
            : base()
        {
            buff_data = Objects.MasterSpellObject.master_buff_list[345];

            source_type = UpdatableType.Room;
            this.source = source;
            source_string = GameText.EventRoomShrinkifyName;
        }
    }
}
