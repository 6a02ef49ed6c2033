/*
 * Spell-sourced buff that reads its data from master buff list entry 183; on every recalculation
 * it overwrites move_speed with component 2 of that data.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_MirroringBullet_Buff : Buff
    {
        public Spell_MirroringBullet_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[183];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            move_speed = GetComponent(2);
        }
    }
}
