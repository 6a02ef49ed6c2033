/*
 * Builds a buff placer at a given position that applies Spell_Phoenix_Matriarch_Buff_Placer_DoT on
 * contact, shown with the spell's puddle particle.
 */
using System;

using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Utilities;

using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

using Krypton.Lights;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Blazing_Dash_Buff_Placer : BuffPlacer
    {
        TimeSpan last_particle_tick = TimeSpan.Zero;

        public Spell_Phoenix_Matriarch_Blazing_Dash_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(54, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // One buff instance is created for each placer, with the spell as its source.
            this.applies_on_contact.Add(new Buffs.Spell_Phoenix_Matriarch_Buff_Placer_DoT(spell_source));
            hazard_particle = spell_source.particle_placer_puddle;
            // The position is set after the base constructor, which must have created body by this
            // point.
            body.Position = position;
            handles_room_bounds = false;
        }
    }
}
