/*
 * Defines the soul breach buff, which accepts any Updatable as its source and tags that source as
 * a pickup rather than a spell.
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
    class Spell_SoulBreach_Buff : Buff
    {
        public Spell_SoulBreach_Buff(Updatable source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.SoulBreachBuff];
            source_type = UpdatableType.Pickup;
            this.source = source;
        }
    }
}
