/*
 * Defines a buff built from entry 332 of the master buff list and placed by a buff placer; its
 * move speed is recalculated from component 1 of that data.
 */
using Microsoft.Xna.Framework;

using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_DarkBoss2_Icebolt_Buff : Buff
    {
        public Spell_DarkBoss2_Icebolt_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[332];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }// end of constructor

        public override void TotalRecalculateCustom()
        {
            move_speed = GetComponent(1);
        }
    }// end of class
}
