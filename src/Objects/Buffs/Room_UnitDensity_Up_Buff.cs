/*
 * Defines a buff whose settings come from entry 71 of the master buff list and whose source type
 * is set to Room.
 */
using System.Security.Permissions;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using ProjectMercury;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Krypton;
using Krypton.Lights;

using System.Windows;
using Runers;

namespace Runers.Objects.Buffs
{
    class Room_UnitDensity_Up_Buff : Buff
    {

        public Room_UnitDensity_Up_Buff() : base()
        {
            buff_data = MasterSpellObject.master_buff_list[71];
            // No source object is passed in or assigned here, unlike the spell buffs, so only
            // source_type says where this buff comes from.
            source_type = UpdatableType.Room;
        }

    }
}
