/*
 * The buff carried by a Mini Solar Charge spell: its constructor takes its settings from
 * master_buff_list slot 252 and records the casting spell as its source.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_Guardian_Mini_SolarCharge_Buff : Buff
    {
        public Spell_Guardian_Mini_SolarCharge_Buff(Spell source)
        {
            this.buff_data = MasterSpellObject.master_buff_list[252];

            source_type = Utilities.UpdatableType.Spell;
            this.source = source;
        }
    }
}
