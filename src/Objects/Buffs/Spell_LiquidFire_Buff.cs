using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;

using FarseerPhysics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;


using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    /// <summary>
    /// Damage over time applied by standing in liquid fire.
    /// </summary>
    class Spell_LiquidFire_Buff : Buff
    {
        public Spell_LiquidFire_Buff(Updatable source)
        {
            // The data comes from the shared master list, so every instance uses the same
            // buff_data object.
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.LiquidFireBuff];

            // Marked as coming from a buff placer rather than a bullet.
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Component 0 sets the damage dealt per tick.
            this.dot_damage = this.GetComponent(0);
        }
    }
}
