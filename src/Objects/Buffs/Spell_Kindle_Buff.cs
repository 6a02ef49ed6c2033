/*
 * Buff using master buff entry 20 and marked as bullet-sourced; each full recalculation sets
 * damage over time to half of GetComponent(0), so a component of 8 gives 4.
 */
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Kindle_Buff : Buff
    {
        public Spell_Kindle_Buff(Updatable source)
            :base()
        {
            buff_data = MasterSpellObject.master_buff_list[20];
            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(0) / 2.0f;
        }
    }
}
