/*
 * Places a contact hazard at a given position that applies Spell_Spirit_Keeper_Buff through
 * applies_on_contact. On creation it plays the spell's explode sound there and reuses the spell's
 * trail particle as its hazard particle.
 */
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Spirit_Keeper_Buff_Placer : BuffPlacer
    {
        public Spell_Spirit_Keeper_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data) : base(1, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_Spirit_Keeper_Buff(this));
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume);
            hazard_particle = spell_source.particle_trail;
        }
    }
}
