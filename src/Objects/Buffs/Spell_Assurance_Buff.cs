/*
 * Assurance effect from a spell source. On each full recalculation it sets buff_duration from
 * component 0 and bullet_density from component 2; component 1 is not read here.
 */
using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Assurance_Buff : Buff
    {
        public Spell_Assurance_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.AssuranceBuff];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
            this.buff_duration = GetComponent(0);
            this.bullet_density = GetComponent(2);
        }
    }
}
