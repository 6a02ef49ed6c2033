/*
 * Buff created by a spell from master buff list entry 15; it leaves source_type at whatever Buff
 * gives it, unlike the spell buff beside it.
 */
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using Runers.Objects;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Wizard_Mind_Buff : Buff
    {
        public Spell_Wizard_Mind_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[15];

            this.source = source;
        }
    }
}
