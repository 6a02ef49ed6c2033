/*
 * Builds the buff at master buff list index 175 with a spell source type. Unlike similar buffs,
 * its duration comes from component 1 rather than component 0.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    public class Spell_VispersOffering_Buff : Buff
    {
        public Spell_VispersOffering_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[175];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
        }
    }
}
