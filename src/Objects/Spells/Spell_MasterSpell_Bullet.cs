/*
 * Defines the bullet type that Enemy_FinalBoss_Dummy.OnHit accepts as damage. It builds a Cat3
 * body placed by SetBodyPosition and faces the given direction. It also attaches a small yellow
 * light, plays the spell's fire sound and applies its launch force once finalized.
 */
using Runers.Utilities;
using Runers.Objects;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_MasterSpell_Bullet : Bullet
    {
        public Spell_MasterSpell_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(378, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3); SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 9f, Color.Yellow, 1f, 1f, ShadowType.Illuminated, true, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
    }
}
