/*
 * A spell-sourced buff that takes its data from master buff list entry 150 and stores the spell
 * that applied it as source.
 */
using Microsoft.Xna.Framework;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Objects;

using Runers;

namespace Runers.Objects.Buffs
{
    class Spell_Pyromaniac_Buff : Buff
    {
        public Spell_Pyromaniac_Buff(Updatable source) : base()
        {
            buff_data = MasterSpellObject.master_buff_list[150];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
