/*
 * Builds a bullet at the given startPosition, passing 386 to the Bullet base, and aims it along
 * direction_radians. It creates a Cat3 body, plays the source spell's fire sound at that spot with
 * the spell's volume and cooldown, and sets apply_force_when_finalized.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Challenge_Hallway_Busterbang_Spell_Bullet : Bullet
    {
        // create at a determined place (used for first shot effect)
        public Challenge_Hallway_Busterbang_Spell_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data, Vector2 startPosition)
            : base(386, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // Position and direction are set only after CreateStandardBody, since both use body.
            body.Position = startPosition;
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
    }
}
