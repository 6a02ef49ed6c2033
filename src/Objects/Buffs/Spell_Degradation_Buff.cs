/*
 * Buff built from master buff list entry 186 for a Spell source; each recalculation sets duration
 * from component 1 and raises fizzle_chance by component 2.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Degradation_Buff : Buff
    {
        public Spell_Degradation_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[186];
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            buff_duration = GetComponent(1);
            // Adds to the current fizzle_chance instead of overwriting it.
            fizzle_chance += GetComponent(2);
        }
    }
}
