/*
 * Self buff built from master buff list entry 358 with a spell as source; on full recalculation
 * its duration is set from component 0.
 */
using ProjectMercury;

namespace Runers.Objects.Buffs
{
    class Spell_Reality_Shift_Self_Buff : Buff
    {
        public Spell_Reality_Shift_Self_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[358]; //must reference the master buff list!
            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
        }
    }
}
