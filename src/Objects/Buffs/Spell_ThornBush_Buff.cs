/*
 * Builds the buff at master buff list index 139 with a destructible as its source. On each full
 * recalculation it reads its movement-speed change from component 2 and its damage over time from
 * component 1.
 */
using UberLibrary;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_ThornBush_Buff : Buff
    {
        public Spell_ThornBush_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[139];
            source_type = UpdatableType.Destructible;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            move_speed = GetComponent(2);
            dot_damage = GetComponent(1);
        }
    }
}
