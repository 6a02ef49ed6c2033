/*
 * Gives the buff at master buff list index 28 a spell source, and on each full recalculation sets
 * its duration from component 0.
 */
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_BlazingDash_Buff : Buff
    {
        public Spell_BlazingDash_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[28];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }
    }
}
