/*
 * Defines an armor debuff backed by entry 169 of the master buff list; each full recalculation
 * resets its damage input to component 1.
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
    class Spell_Shadow_Bloom_Armor_Debuff : Buff
    {
        public Spell_Shadow_Bloom_Armor_Debuff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[169];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            // Assigns rather than adds, so repeated recalculations give the same value.
            this.damage_input = this.GetComponent(1);
        }
    }
}
