/*
 * Defines a debuff applied by a spell: it loads its settings from the master buff list entry for
 * the mystic skies debuff, marks its source type as a spell, and keeps that spell.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using UberLibrary;
namespace Runers.Objects.Buffs
{
    using ST = System.TimeSpan;
    using Runers.Objects.Buffs;
    using Runers.Utilities;

    class Spell_Mystic_Skies_Debuff : Buff
    {
        public Spell_Mystic_Skies_Debuff(Spell source)
        {
            buff_data = MasterSpellObject.master_buff_list[(int)Utilities.Enums.MasterBuffList.ClassMysticSkiesDebuff];
            source_type = UpdatableType.Spell;
            this.source = source;
        }
    }
}
