/*
 * Defines a buff that takes its data from entry 319 of the master buff list and records the object
 * that placed it as its source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_AirBoss1_Airpool_Buff : Buff
    {
        public Spell_AirBoss1_Airpool_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[319];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
