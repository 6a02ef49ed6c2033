/*
 * Defines a buff built from entry 47 of the master buff list with a spell as its source. Each full
 * recalculation sets its duration from component 1, not component 0.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Enrage_Buff: Buff
    {

        public Spell_Enrage_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[47];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }

    }
}
