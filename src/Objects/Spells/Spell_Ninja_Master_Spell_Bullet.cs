using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// One bullet of the master spell's patterns. It starts at the given spawn point, not at the
    /// caster, and FinalizeSetup launches it at base_bullet_speed, which a pattern may change
    /// first.
    /// </summary>
    class Spell_Ninja_Master_Spell_Bullet : Bullet
    {
        public Spell_Ninja_Master_Spell_Bullet(Spell spell_source, Vector2 spawn_location, float direction, int unique_id_override, SpellCastData cast_data = null)
            : base(395, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = spawn_location;
            SetDirectionRotationStandard(direction);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
    }
}
