/*
 * Defines the bullet-sourced buff from master buff entry 301 that the stomp's daze roll applies;
 * full recalculation sets only move speed, from component 1.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Seismic_Stomp_Buff : Buff
    {
        public Spell_Seismic_Stomp_Buff(Updatable source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[301];
            this.source_type = Runers.Utilities.UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.move_speed = this.GetComponent(1);
        }
    }
}
