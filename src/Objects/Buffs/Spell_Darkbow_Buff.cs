/*
 * Bullet-sourced buff using entry 162 of the master buff list, whose duration is reset from
 * component 1 on each full recalculation.
 */
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Darkbow_Buff : Buff
    {
        public Spell_Darkbow_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[162];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }
    }
}
