/*
 * A spell-sourced buff on a fixed master buff list entry. When it is recalculated, its damage
 * input is reset from the data's first component.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Root_Buff : Buff
    {
        public Spell_Root_Buff(Objects.Spell source, int unique_id_override)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[23];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.damage_input = GetComponent(0);
        }
    }
}
