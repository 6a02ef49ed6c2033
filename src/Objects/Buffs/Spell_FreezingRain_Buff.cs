/*
 * Buff placed by a buff placer, using entry 145 of the master buff list; each recalculation reads
 * its damage over time from component 0 of that data.
 */
using Runers.ScreenSystem;

using FarseerPhysics.Factories;
using Runers.Objects;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_FreezingRain_Buff : Buff
    {
        public Spell_FreezingRain_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[145];
            source_type = Utilities.UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(0);
        }
    }
}
