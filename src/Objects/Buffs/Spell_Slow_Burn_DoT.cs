/*
 * Defines a damage-over-time buff that carries its source spell, with data from master buff list
 * entry 31 and a Spell source type.
 */
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Slow_Burn_DoT : Buff
    {
        public Spell_Slow_Burn_DoT(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[31];
            source_type = Runers.Utilities.UpdatableType.Spell;
            this.source = source;
        }
    }
}
