/*
 * Buff placer using template 27 that carries a wandering flames buff and starts at a given
 * position.
 */
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_WanderingFlames_Buff_Placer : BuffPlacer
    {
        public Spell_WanderingFlames_Buff_Placer(Spell spell_source, Vector2 position,
                                        int unique_id_override, SpellCastData cast_data)
            : base(27, spell_source, spell_source.screen_source,unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_WanderingFlames_Buff(this));
            // Position is set after the base constructor has created the body.
            body.Position = position;
        }
    }
}
