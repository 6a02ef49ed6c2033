/*
 * Defines a buff that takes its data from a fixed entry of the master buff list and marks its
 * source as a room rather than a spell or entity.
 */
using System.Collections.Concurrent;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.ScreenSystem;

namespace Runers.Objects.Buffs
{
    class Room_Water_Rune_Buff : Buff
    {
        public Room_Water_Rune_Buff()
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[78];
            source_type = UpdatableType.Room;
        }
    }
}
