/*
 * Places a magma pit buff zone at a given position. It plays the spell's fire sound and hands the
 * spell's puddle effect to the base class as its hazard particle.
 */
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Magma_Pit_Buff_Placer : BuffPlacer
    {
        public Spell_Phoenix_Matriarch_Magma_Pit_Buff_Placer(Spell spell_source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBuffPlacerList.PhoenixMatriarchMagmaPitBuffPlacer, spell_source, spell_source.screen_source, unique_id_override, cast_data)
        {
            applies_on_contact.Add(new Spell_Phoenix_Matriarch_Magma_Pit_Buff(this));
            // This uses the body made by the base constructor, which is only moved and never
            // replaced.
            body.Position = position;
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            hazard_particle = spell_source.particle_placer_puddle;
        }
    }
}
