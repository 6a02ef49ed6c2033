/*
 * Bullet-sourced buff that keeps the object that created it and uses the master CorruptionBuff
 * data; each recalculation takes its duration from component 0.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Corruption_Buff : Buff
    {
        public Spell_Corruption_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Enums.MasterBuffList.CorruptionBuff];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }
    }
}
