/*
 * Defines a buff placed by a BuffPlacer that takes entry 109 of the master buff list and sets its
 * damage over time from a component.
 */
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    internal class Spell_SteamBlast_Buff : Buff
    {
        public Spell_SteamBlast_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[109];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        /// <summary>
        /// dot_damage is recomputed from component 1 on each total recalculation.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            this.dot_damage = GetComponent(1);
        }
    }
}
