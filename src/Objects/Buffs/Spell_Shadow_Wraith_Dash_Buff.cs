/*
 * Builds a buff from master_buff_list entry 272 and records the casting Spell as a Spell-type
 * source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Shadow_Wraith_Dash_Buff : Buff
    {
        public Spell_Shadow_Wraith_Dash_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[272];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
