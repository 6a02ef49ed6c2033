/*
 * Links the lottery buff to its shared definition in the master buff list and marks the casting
 * spell as its source. All of its behaviour comes from the base class and that definition.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using System.Windows.Forms;
using Runers;

namespace Runers.Objects.Buffs {
    class Spell_Lottery_Buff : Buff {
        public Spell_Lottery_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.LotteryBuff];
            // Unlike the placer-driven buffs, this buff records its source as a spell.
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
