/*
 * Holds the buff that the Compaction spell puts on its caster. Its data comes from entry 107 of
 * the master buff list. On recalculation, its duration and bullet density are reread from the
 * spell's components.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Compaction_Buff : Buff
    {
        public Spell_Compaction_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[107];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Component 0 is the duration and component 1 is the bullet density. Both are read
            // again on every recalculation, so they follow the spell's current values.
            this.buff_duration = GetComponent(0);
            this.bullet_density = GetComponent(1);
        }
    }
}
