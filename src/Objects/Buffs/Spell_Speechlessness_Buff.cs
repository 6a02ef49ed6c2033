/*
 * Binds the buff at master buff list index 152 to a spell source, and on each full recalculation
 * takes its duration from component 0.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Speechlessness_Buff : Buff
    {
        public Spell_Speechlessness_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[152];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }
    }
}
