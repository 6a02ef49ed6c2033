/*
 * Buff whose data is entry 101 of the master buff list, recorded as coming from the given spell.
 */
using Runers.Objects.Spells;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs
{
    class Spell_Weaken_Soul_Buff : Buff
    {
        public Spell_Weaken_Soul_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[101];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
