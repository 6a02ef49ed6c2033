/*
 * Buff sourced from a bullet that takes its data from the WATERFALL entry of the master buff list
 * and only changes movement speed.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Waterfall_Buff : Buff
    {
        public Spell_Waterfall_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Globals.BUFF_ID_NAMES.WATERFALL];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        /// <summary>
        /// move_speed is re-read from the MOVESPEED component on every full recalculation.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            move_speed = GetComponent((int)Globals.BUFF_COMPONENT_TYPE.MOVESPEED);
        }
    }
}
