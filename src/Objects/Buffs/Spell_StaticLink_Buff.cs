/*
 * A bullet-sourced buff that keeps a reference to the object that created it and loads its data
 * from the master buff list. On recalculation it drives two stats from one component.
 */
using Runers;
using Runers.Utilities;
using Runers.Objects;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Buffs
{
    class Spell_StaticLink_Buff : Buff
    {
        #region Variable Declarations

        #endregion

        #region Initialization Functions

        public Spell_StaticLink_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.StaticLinkBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override Buff Clone()
        {
            // The clone is built around the same source, then Copy fills in the base Buff state.
            Spell_StaticLink_Buff clone = new Spell_StaticLink_Buff(this.source);
            Copy(clone);
            return clone;
        }

        #endregion

        #region Calculation Functions

        public override void TotalRecalculateCustom()
        {
            // Both damage_output and move_speed take component 2, so one value scales both stats.
            damage_output = GetComponent(2);
            move_speed = GetComponent(2);
        }

        #endregion
    }
}
