/*
 * Buff sourced from a bullet, using entry 263 of the master buff list; each recalculation takes
 * its damage over time from component 1 of that data.
 */
using Runers.ScreenSystem;

using FarseerPhysics.Factories;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_MiniMeteor_Buff : Buff
    {
        public Spell_MiniMeteor_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[263];
            source_type = Utilities.UpdatableType.Bullet;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(1);
        }
    }
}
