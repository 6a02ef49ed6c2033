/*
 * Buff tied to a bullet source whose duration comes from its data rather than a fixed value.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_IceStorm_Buff : Buff
    {
        public Spell_IceStorm_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[133];
            source_type = UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Recomputed on each full recalculation, so a change to component 0 shows on the next
            // pass.
            buff_duration = GetComponent(0);
        }
    }
}
