/*
 * Defines a buff built from entry 52 of the master buff list with a spell as its source. Each full
 * recalculation sets the buff's duration from component 0.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_ChaoticPutrefication_Buff: Buff
    {
        public Spell_ChaoticPutrefication_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[52];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }

    }
}
