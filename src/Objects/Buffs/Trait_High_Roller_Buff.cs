/*
 * Buff that takes its data from entry 304 of the master buff list and records the given source
 * object as a spell.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    //HIGH ROLLER
    class Trait_High_Roller_Buff : Buff
    {
        public Trait_High_Roller_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[304];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
