/*
 * Buff from master buff list entry 197 for a Spell source; its recalculation sets damage_output
 * from component 0.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_NorlanorSurprise_Buff : Buff
    {
        public Spell_NorlanorSurprise_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[197];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Overwritten on each recalculation rather than accumulated.
            damage_output = GetComponent(0);
        }
    }
}
