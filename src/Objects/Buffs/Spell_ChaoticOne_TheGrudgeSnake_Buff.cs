/*
 * Defines a buff for this spell. The constructor takes entry 281 of
 * MasterSpellObject.master_buff_list as its data. It also records which object placed the buff and
 * what kind of source that is.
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
    class Spell_ChaoticOne_TheGrudgeSnake_Buff : Buff
    {
        public Spell_ChaoticOne_TheGrudgeSnake_Buff(Updatable source)
            : base()
        {
            buff_data = MasterSpellObject.master_buff_list[281];
            // The tag is Buffplacer whatever kind of Updatable is passed in, and the object itself
            // is kept in source.
            source_type = UpdatableType.Buffplacer;
            this.source = source;
        }
    }
}
