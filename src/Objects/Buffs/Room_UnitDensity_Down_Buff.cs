/*
 * A room-sourced buff defined only by a fixed master buff list entry.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_UnitDensity_Down_Buff : Buff
    {
        public Room_UnitDensity_Down_Buff()
        {
            this.buff_data = MasterSpellObject.master_buff_list[70];

            this.source_type = UpdatableType.Room;
        }
    }
}
