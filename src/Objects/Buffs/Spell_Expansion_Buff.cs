/*
 * Defines the expansion buff from a spell. Each recalculation sets its duration, bullet size and
 * bullet density from components 0, 1 and 2 of the shared expansion entry.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Expansion_Buff : Buff
    {
        public Spell_Expansion_Buff(Spell source)
            : base()
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ExpansionBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(0);
            bullet_size = GetComponent(1);
            bullet_density = GetComponent(2);
        }
    }
}
