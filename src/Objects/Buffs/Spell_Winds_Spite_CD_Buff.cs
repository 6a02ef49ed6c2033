/*
 * Buff made from entry 61 of the master buff list for a spell source. Each full recalculation
 * takes its duration from component 0 and its cooldown from component 1.
 */
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Winds_Spite_CD_Buff : Buff
    {
        public Spell_Winds_Spite_CD_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[61];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            cooldown = GetComponent(1);
        }
    }
}
