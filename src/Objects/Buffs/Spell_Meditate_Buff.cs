/*
 * Defines a buff applied by a spell that takes its data from entry 177 of the master buff list and
 * sets two stats from its spell components.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Meditate_Buff : Buff
    {
        public Spell_Meditate_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[177];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        /// <summary>
        /// Component 0 feeds move_speed and component 1 feeds damage_input; the values are
        /// refreshed on every recalculation.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            this.move_speed = GetComponent(0);
            this.damage_input = GetComponent(1);
        }
    }
}
