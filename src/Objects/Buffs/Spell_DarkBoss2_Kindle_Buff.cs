/*
 * Defines a buff built from entry 334 of the master buff list and attributed to a bullet source;
 * on recalculation its damage over time is half of component 0.
 */
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;

using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_DarkBoss2_Kindle_Buff : Buff
    {

        public Spell_DarkBoss2_Kindle_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[334];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }//end of constructor override


        public override void TotalRecalculateCustom()
        {
            // For example, a component 0 value of 8 gives a dot_damage of 4.
            dot_damage = GetComponent(0) / 2;
        }// end of total recalculate custom method


    }// end class
}
