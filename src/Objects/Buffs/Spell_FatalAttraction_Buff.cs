/*
 * Defines a spell-sourced buff that reads master buff entry 303 and keeps the count it was built
 * with; Clone rebuilds it from the same source and count.
 */
#region Using Statements

using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Utilities;
#endregion

namespace Runers.Objects.Buffs
{
    class Spell_FatalAttraction_Buff : Buff
    {
        float sources_count;
        public Spell_FatalAttraction_Buff(Updatable source, float num_enemies)
        {
            buff_data = MasterSpellObject.master_buff_list[303];
            source_type = UpdatableType.Spell;
            sources_count = num_enemies;
            this.source = source;
        }
        public override Buff Clone()
        {
            Spell_FatalAttraction_Buff nb = new Spell_FatalAttraction_Buff(source, sources_count);

            return nb;
        }

        public override void TotalRecalculateCustom()
        {
            // The stored count scales damage over time by 0.1 each, so a count of 5 gives 0.5.
            dot_damage = sources_count * 0.1f;
        }
    }
}
