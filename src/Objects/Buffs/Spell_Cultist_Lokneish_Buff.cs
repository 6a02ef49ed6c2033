/*
 * Defines a buff that takes its data from entry 9 of the master buff list and keeps the spell that
 * applied it.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Cultist_Lokneish_Buff : Buff
    {
        public Spell_Cultist_Lokneish_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[9];
            this.source = source;
        }
    }
}
