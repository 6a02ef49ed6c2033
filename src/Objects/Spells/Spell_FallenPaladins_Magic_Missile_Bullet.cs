/*
 * Two bullet types that differ only in bullet id, 272 for the splash variant and 271 for the main
 * missile. Each constructor creates a Cat3 body at the standard position. It then sets direction
 * and rotation from the given angle, plays the owning spell's fire sound and flags force to be
 * applied on finalize. That means FinalizeSetup must still be called.
 */
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Magic_Missile_Splash_Bullet : Bullet
    {
        public Spell_FallenPaladins_Magic_Missile_Splash_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(272, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
    }
    class Spell_FallenPaladins_Magic_Missile_Bullet : Bullet
    {
        public Spell_FallenPaladins_Magic_Missile_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(271, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
    }
}
