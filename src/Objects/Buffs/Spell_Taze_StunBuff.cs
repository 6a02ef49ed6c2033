/*
 * Defines a buff placed by a bullet that takes entry 210 of the master buff list and reads its
 * duration from component 0.
 */
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    internal class Spell_Taze_StunBuff : Buff
    {
        public Spell_Taze_StunBuff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[210];
            this.source_type = UpdatableType.Bullet;
            this.source = source;
        }

        /// <summary>
        /// Component 0 sets buff_duration on each recalculation.
        /// </summary>
        public override void TotalRecalculateCustom()
        {
            this.buff_duration = GetComponent(0);
        }
    }
}
