/*
 * Two room-sourced buffs, read from master buff slots 338 and 339; they set no source object and
 * name their origin through a GameText string instead.
 */
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Floor10Speed_Buff : Buff
    {
        public Floor10Speed_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[338];
            source_type = UpdatableType.Room;
            source_string = GameText.Floor10SpeedBuff;
        }
    }
    class Floor10Light_Buff : Buff
    {
        public Floor10Light_Buff()
        {
            buff_data = MasterSpellObject.master_buff_list[339];
            source_type = UpdatableType.Room;
            source_string = GameText.Floor10LightBuff;
        }
    }
}
