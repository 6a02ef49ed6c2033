/*
 * Stun buff tied to a spell: its constructor takes its settings from slot 240 of the master buff
 * list, which Enemy_Ancient_Laboratory_SpellData.LoadSpellData fills with a unique three-second
 * stun.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;

using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.Objects.Enemies;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Buffs
{
    class Spell_Ancient_Laboratory_Paralyze_Buff : Buff
    {
        public Spell_Ancient_Laboratory_Paralyze_Buff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[240];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
