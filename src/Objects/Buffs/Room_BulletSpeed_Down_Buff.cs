/*
 * Room-sourced buff whose data is the RoomBulletSpeedDownBuff entry of the master buff list.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_BulletSpeed_Down_Buff : Buff
    {
        public Room_BulletSpeed_Down_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RoomBulletSpeedDownBuff];
            source_type = UpdatableType.Room;
        }
    }
}
