/*
 * A buff that takes its settings from entry 253 of the master buff list and records the spell that
 * applied it as its spell-typed source.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Guardian_Large_SolarCharge_Buff : Buff
    {
        public Spell_Guardian_Large_SolarCharge_Buff(Spell source)
        {
            buff_data = Objects.MasterSpellObject.master_buff_list[253];

            source_type = UpdatableType.Spell;
            this.source = source;

        }
    }
}
