/*
 * A spell-sourced buff with settings from the master buff list; on each full recalculation its
 * duration is reset from component 1.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    public class Spell_VispersDarkOffering_Buff : Buff
    {
        public Spell_VispersDarkOffering_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[331];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }
    }
}
