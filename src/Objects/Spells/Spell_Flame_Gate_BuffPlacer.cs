using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// One burning puddle of the Flame Gate's arcs: it burns whoever stands in it with the Flame
    /// Gate damage over time.
    /// </summary>
    class Spell_Flame_Gate_BuffPlacer : BuffPlacer
    {
        public Spell_Flame_Gate_BuffPlacer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(66, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_Flame_Gate_Buff(this));
            body.Position = position;
            hazard_particle = spell_source.particle_placer_puddle;
        }
    }
}
