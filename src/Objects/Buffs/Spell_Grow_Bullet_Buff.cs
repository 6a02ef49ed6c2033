/*
 * Buff using master buff entry 42 and sourced from a spell; on each full recalculation its
 * duration is set straight from GetComponent(1).
 */
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Grow_Bullet_Buff : Buff
    {
        public Spell_Grow_Bullet_Buff(Spell source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[42];
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }
    }
}
