/*
 * A debuff applied by a bullet, built from master buff entry 60. Its duration is recalculated from
 * component 0 of its source.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Soul_Steal_Bullet_Debuff : Buff
    {
        public Spell_Soul_Steal_Bullet_Debuff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[60];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            this.buff_duration = this.GetComponent(0);
        }
    }
}
