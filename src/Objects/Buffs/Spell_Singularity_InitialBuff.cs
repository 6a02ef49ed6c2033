/*
 * A spell-sourced buff built from master buff entry 135. Its duration is re-read from component 3
 * of the source on each full recalculation.
 */
namespace Runers.Objects.Buffs
{
    class Spell_Singularity_InitialBuff : Buff
    {
        public Spell_Singularity_InitialBuff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[135];
            this.source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }
        public override void  TotalRecalculateCustom()
        {
            this.buff_duration = this.GetComponent(3);
        }
    }
}
