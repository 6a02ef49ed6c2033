/*
 * Defines a buff applied by a room, taking its data from entry 337 of the master buff list and
 * recording the room as its source along with the Floor10MindBuff text.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Floor10Mind_Buff : Buff
    {
        public Floor10Mind_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[337];
            this.source_type = UpdatableType.Room;
            this.source = source;
            source_string = GameText.Floor10MindBuff;
        }

    }
}
