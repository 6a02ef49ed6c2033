/*
 * Debuff whose data comes from entry 200 of the master buff list and whose source is a spell; its
 * duration is read from the buff's component 1 on each full recalculation.
 */
using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Absorb_Debuff : Buff
    {
        public Spell_Absorb_Debuff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[200];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = this.GetComponent(1);
        }
    }
}
