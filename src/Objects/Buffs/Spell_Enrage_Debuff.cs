/*
 * Spell-sourced debuff tied to entry 55 of the master buff list; all of its behavior comes from
 * the base Buff.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Enrage_Debuff : Buff
    {
        public Spell_Enrage_Debuff(Spell source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[55];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
