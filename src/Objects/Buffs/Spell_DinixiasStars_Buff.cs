/*
 * Defines a buff built from entry 181 of the master buff list that is placed by a buff placer.
 * Each full recalculation sets its damage over time from component 3.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_DinixiasStars_Buff: Buff
    {

        public Spell_DinixiasStars_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[181];
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            dot_damage = GetComponent(3);
        }

    }
}
