/*
 * A buff placer at a given position that applies Spell_Magma_Bomb_Buff on contact and uses the
 * spell's puddle particle as its hazard effect.
 */
using Runers.Objects.Buffs;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Magma_Bomb_Buff_Placer : BuffPlacer
    {
        public Spell_Magma_Bomb_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(64, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            // The buff records this placer as its source.
            applies_on_contact.Add(new Spell_Magma_Bomb_Buff(this));

            body.Position = position;

            hazard_particle = spell_source.particle_placer_puddle;
        }
    }
}
