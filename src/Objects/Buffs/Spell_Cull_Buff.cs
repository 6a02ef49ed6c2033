/*
 * Spell-sourced buff bound to entry 104 of the master buff list, with no behavior beyond the base
 * Buff.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Cull_Buff : Buff
    {
        public Spell_Cull_Buff(Spell source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[104];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
