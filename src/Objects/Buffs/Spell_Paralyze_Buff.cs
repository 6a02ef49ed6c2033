/*
 * Defines a spell-sourced buff that takes entry 110 of the master buff list and reads its duration
 * from a spell component.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Paralyze_Buff : Buff
    {
        public Spell_Paralyze_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[110];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        /// <summary>
        /// The duration comes from component 1, so it is read again on each recalculation rather
        /// than fixed at creation.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            this.buff_duration = GetComponent(1);
        }
    }
}
