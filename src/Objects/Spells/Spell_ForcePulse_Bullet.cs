/*
 * Projectile with a colliding Cat3 body, launched along the given direction, that carries a
 * ForcePulse buff in its on-hit list. The buff is created with this bullet's spell_cast_data and
 * added before the body exists. The fire sound plays at construction.
 */
using Microsoft.Xna.Framework;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_ForcePulse_Bullet : Bullet
    {
        public Spell_ForcePulse_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(114, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_ForcePulse_Buff(this, spell_cast_data));
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
    }
}
