/*
 * A buff that takes its data from one fixed master buff list entry. It records the creating spell
 * as its source and marks the source type as Spell, so the buff can be traced back to that spell.
 */
using Runers.Objects;
using Microsoft.Xna.Framework;

using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using ProjectMercury.Modifiers;
using ProjectMercury.Emitters;
using ProjectMercury;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics.PackedVector;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects.Buffs
{
    class Spell_Mystic_Skies_Buff : Buff
    {
        public Spell_Mystic_Skies_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[265];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
