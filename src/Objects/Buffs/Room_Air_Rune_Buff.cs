/*
 * Defines a buff whose settings come from entry 80 of the shared master buff list and whose source
 * is marked as a room, not a spell or bullet.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Objects.Spells;
using Runers.Utilities;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using Runers.Objects.Buffs;

namespace Runers.Objects.Buffs
{
    class Room_Air_Rune_Buff : Buff
    {
        public Room_Air_Rune_Buff()
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[80];
            source_type = UpdatableType.Room;
        }
    }
}
