/*
 * Defines a buff placed by a BuffPlacer that takes entry 111 of the master buff list and sets its
 * duration and bullet speed from two spell components.
 */
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    internal class Spell_TimeBubble_Buff : Buff
    {
        public Spell_TimeBubble_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[111];
            this.source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        /// <summary>
        /// Component 0 sets the duration and component 2 sets bullet_speed; component 1 is not read
        /// here.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            this.buff_duration = GetComponent(0);
            this.bullet_speed = GetComponent(2);
        }
    }
}
