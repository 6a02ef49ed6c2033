/*
 * Builds a buff whose data is the ToughenBuff entry of the master buff list, marks it as coming
 * from a player, and stores the given updatable as its source.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Spells;
using System.Xml.Serialization;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

namespace Runers.Objects.Buffs
{
    class Trait_Toughen_Buff : Buff
    {
        public Trait_Toughen_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ToughenBuff];
            source_type = UpdatableType.Player;
            this.source = source;
        }
    }
}
