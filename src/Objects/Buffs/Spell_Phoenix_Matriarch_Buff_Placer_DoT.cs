/*
 * Defines a damage-over-time buff placed by a spell. The constructor takes entry 239 of
 * MasterSpellObject.master_buff_list as its data and records the placing spell as its source.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

namespace Runers.Objects.Buffs
{
    class Spell_Phoenix_Matriarch_Buff_Placer_DoT : Buff
    {
        public Spell_Phoenix_Matriarch_Buff_Placer_DoT(Spell source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[239];
            // The source is tagged Buffplacer even though the constructor takes a Spell, and that
            // Spell object is what gets stored in source.
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
