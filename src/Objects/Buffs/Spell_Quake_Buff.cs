/*
 * Defines the quake buff, which takes its master data, marks its source as a spell, and reads its
 * duration from component 1 on each total recalculation.
 */
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.Objects.Buffs
{
    class Spell_Quake_Buff : Buff
    {
        public Spell_Quake_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.QuakeBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
        public override void TotalRecalculateCustom()
        {
            // The duration is read again on every total recalculation rather than fixed at
            // construction, so it follows any change to component 1.
            buff_duration = GetComponent(1);
        }
    }
}
