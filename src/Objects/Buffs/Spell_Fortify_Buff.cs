/*
 * Buff from master buff list entry 157 with a Spell source; each recalculation takes damage_input
 * from component 0 and density from component 1.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Fortify_Buff : Buff
    {
        public Spell_Fortify_Buff(Spell source, int unique_id_override)
        {
            buff_data = MasterSpellObject.master_buff_list[157];
            source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Both values are replaced, not added to, on every recalculation.
            damage_input = GetComponent(0);
            density = GetComponent(1);
        }
    }
}
