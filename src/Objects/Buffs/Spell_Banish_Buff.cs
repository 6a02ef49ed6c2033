/*
 * A spell-sourced buff built from master buff entry 46 whose duration is recomputed from the
 * buff's component 0 on every full recalculation.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Banish_Buff : Buff
    {
        public Spell_Banish_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[46];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }
    }
}
