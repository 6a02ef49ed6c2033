/*
 * Defines a stationary hazard placed at a given position. It applies a magma mite hazard buff on
 * contact and shows the spell's puddle particle as its hazard effect.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_MagmaMite_Buff_Placer : BuffPlacer
    {
        public Spell_MagmaMite_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(32, spell_source, spell_source.screen_source, unique_id_override, cast_data)
	    {
            // One buff instance is created per placer and registered for contact application.
            this.applies_on_contact.Add(new Spell_MagmaMite_HazardBuff(this));
            this.body.Position = position;
            this.hazard_particle = spell_source.particle_placer_puddle;
	    }
    }
}
