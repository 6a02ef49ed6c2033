/*
 * Spell-sourced buff tied to entry 57 of the master buff list, adding nothing beyond the base
 * Buff's behavior.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Disembolden_Buff_CD : Buff
    {
        public Spell_Disembolden_Buff_CD(Spell source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[57];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
