/*
 * Buff from master buff list entry 125, tagged as placed by a Buffplacer, whose recalculation sets
 * damage over time from component 2.
 */
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_EminatingHeat_Buff : Buff
    {
        public Spell_EminatingHeat_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[125];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(2);
        }
    }
}
