/*
 * Defines the slow burn buff, which takes its data from the master buff list, tags its source type
 * as a spell, and keeps the creating spell as its source.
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
    class Spell_Slow_Burn_Buff : Buff
    {
        public Spell_Slow_Burn_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.SlowBurnBuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
