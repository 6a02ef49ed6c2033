/*
 * A buff that takes its data from master buff list entry 17 and keeps the spell passed in as its
 * source.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Buffs
{
    class Spell_Sorcerer_Body_Buff : Buff
    {
        public Spell_Sorcerer_Body_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[17];
            this.source = source;
        }
    }
}
