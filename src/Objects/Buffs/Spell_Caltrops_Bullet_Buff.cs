/*
 * Defines a bullet-sourced buff built from master buff entry 136; on full recalculation its
 * duration comes from component 0 and its move speed from component 1.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Caltrops_Bullet_Buff : Buff
    {
        public Spell_Caltrops_Bullet_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[136];
            this.source_type = Runers.Utilities.UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.buff_duration = this.GetComponent(0);
            this.move_speed = this.GetComponent(1);
        }
    }
}
