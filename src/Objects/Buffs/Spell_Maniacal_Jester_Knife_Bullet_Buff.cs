/*
 * Buff that loads entry 243 of the master buff list and records the spell that created it as its
 * source.
 */
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Maniacal_Jester_Knife_Bullet_Buff : Buff
    {
        public Spell_Maniacal_Jester_Knife_Bullet_Buff(Spell source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[243];
            source_type = Runers.Utilities.UpdatableType.Spell;
            this.source = source;
        }
    }
}
