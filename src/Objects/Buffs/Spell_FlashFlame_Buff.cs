/*
 * Defines a buff built from the flash flame entry of the master buff list and credited to a spell.
 * Its recalculation sets only its damage over time, from component 0, and leaves other stats as
 * the base class holds them.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_FlashFlame_Buff : Buff
    {
        public Spell_FlashFlame_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.FlashFlameBuff];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.dot_damage = GetComponent(0);
        }
    }
}
