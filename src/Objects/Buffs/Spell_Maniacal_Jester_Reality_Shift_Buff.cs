/*
 * Buff whose data is entry 242 of the master buff list, recorded as placed by the spell that owns
 * it.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Maniacal_Jester_Reality_Shift_Buff : Buff
    {
        public Spell_Maniacal_Jester_Reality_Shift_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[242];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
