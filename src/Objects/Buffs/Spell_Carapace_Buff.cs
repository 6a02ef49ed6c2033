/*
 * Carapace effect from a spell source. It binds the master buff entry and its source, and its
 * recalculation hook is empty, so nothing is derived from components here.
 */
using Microsoft.Xna.Framework;

using UberLibrary;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Carapace_Buff : Buff
    {
        public Spell_Carapace_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.CarapaceBuff];
            this.source_type = UpdatableType.Spell;
            this.source = source;
        }

        public override void TotalRecalculateCustom()
        {
        }
    }
}
