/*
 * Two room-sourced buffs whose constructors differ only in which master_buff_list entry they load;
 * both tag their source as a Room and add no behaviour of their own.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Runers.Utilities;
namespace Runers.Objects.Buffs
{
    class Room_Cooldown_Down_Buff : Buff
    {
        public Room_Cooldown_Down_Buff()
        {
            // The enum value is cast to an int and used as the index into master_buff_list.
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RoomCooldownDownBuff];
            source_type = UpdatableType.Room;
        }
    }

    class Room_Cooldown_Up_Buff : Buff
    {
        public Room_Cooldown_Up_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.RoomCooldownUpBuff];
            source_type = UpdatableType.Room;
        }
    }
}
