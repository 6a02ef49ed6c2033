/*
 * Buff from a buff-placing source that uses entry 122 of the master buff list and takes its
 * density from component 2 on each full recalculation.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_AirField_Buff : Buff
    {
        public Spell_AirField_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[122];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            density = GetComponent(2);
        }
    }
}
