/*
 * Defines a buff that takes its data from the master buff list entry for the ghost assassin class
 * and keeps a reference to the spell that created it.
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
    class Spell_Ghost_Assassin_Buff : Buff
    {
        public Spell_Ghost_Assassin_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ClassGhostAssassinBuff];
            this.source = source;
        }
    }
}
