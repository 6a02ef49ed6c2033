/*
 * A room-sourced buff that takes its data from a fixed entry in the master buff list and adds no
 * behaviour of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Room_Shock_Rune_Buff : Buff
    {
        public Room_Shock_Rune_Buff()
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[82];

            this.source_type = UpdatableType.Room;

        }
    }
}
