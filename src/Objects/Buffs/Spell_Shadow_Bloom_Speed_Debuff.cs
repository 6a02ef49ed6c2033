/*
 * Spell-sourced slowing debuff bound to master buff list entry 170; on every recalculation it
 * overwrites move_speed with component 2.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Bloom_Speed_Debuff : Buff
    {
        public Spell_Shadow_Bloom_Speed_Debuff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[170];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            move_speed = GetComponent(2);
        }
    }
}
