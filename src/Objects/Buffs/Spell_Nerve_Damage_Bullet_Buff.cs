/*
 * Buff attached to a bullet, read from master buff list entry 207; each recalculation sets
 * crit_damage_input from component 2 and resets buff_duration from component 0.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Nerve_Damage_Bullet_Buff : Buff
    {
        public Spell_Nerve_Damage_Bullet_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[207];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            crit_damage_input = GetComponent(2);
            buff_duration = GetComponent(0);
        }
    }
}
