/*
 * Buff placed by a buff placer; on each full recalculation it takes its damage over time from
 * component 2 of its data.
 */
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_CombustionZone_Buff : Buff
    {
        public Spell_CombustionZone_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.CombustionZoneBuff];

            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(2);
        }
    }
}
