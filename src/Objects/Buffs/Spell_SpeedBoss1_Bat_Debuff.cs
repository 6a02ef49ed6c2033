/*
 * Builds a buff from entry 277 of the master buff list, recording the given updatable as an enemy
 * source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_SpeedBoss1_Bat_Debuff : Buff
    {
        public Spell_SpeedBoss1_Bat_Debuff(Updatable source)
        {
           buff_data = MasterSpellObject.master_buff_list[277];
           source_type = UpdatableType.Enemy;
           this.source = source;
        }
    }
}
