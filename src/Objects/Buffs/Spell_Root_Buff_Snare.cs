/*
 * Defines a snare buff backed by entry 24 of the master buff list. Each full recalculation takes
 * its duration from component 1 and shortens it when the casting spell belongs to an enemy.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Root_Buff_Snare : Buff
    {
        public Spell_Root_Buff_Snare(Spell source, int unique_id_override)
        {
            this.buff_data = MasterSpellObject.master_buff_list[24];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.buff_duration = this.GetComponent(1);

            // Enemy casts last a quarter as long; e.g. a component value of 8 gives 2.
            if ((this.source as Spell).owner is Enemy) { this.buff_duration /= 4; }
        }
    }
}
