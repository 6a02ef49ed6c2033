/*
 * Buff from a buff placer using entry 103 of the master buff list; each recalculation sets its
 * movement speed, not damage, from component 2 of that data.
 */
using Runers.ScreenSystem;

using FarseerPhysics.Factories;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_IceTrail_Buff : Buff
    {
        public Spell_IceTrail_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[103];
            source_type = Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            move_speed = GetComponent(2);
        }
    }
}
