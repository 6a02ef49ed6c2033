/*
 * Defines a debuff built from the fortify entry of the master buff list and credited to a spell.
 * Its recalculation sets only movement speed, taken from component 2.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Fortify_Debuff : Buff
    {
        public Spell_Fortify_Debuff(Spell source, int unique_id_override)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.FortifyDebuff];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.move_speed = GetComponent(2);
        }
    }
}
