/*
 * Defines a caster-side buff built from entry 187 of the master buff list with a spell as its
 * source. Each full recalculation sets its duration from component 0 and lowers fizzle_chance by
 * component 2.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Degradation_CasterBuff : Buff
    {

        public Spell_Degradation_CasterBuff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[187];
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            fizzle_chance -= GetComponent(2);
        }

    }
}
