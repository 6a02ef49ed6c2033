/*
 * Kindle's bullet adds a Kindle buff to its on-hit effects, builds a standard Cat3 physics body,
 * then positions, aims and lights it. It also plays the source spell's firing sound at its
 * position. Its damage is half of the spell's component 0, scaled by the cast's base damage
 * modifier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Kindle_Bullet : Bullet
    {
        public Spell_Kindle_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base((int)Utilities.Enums.MasterBulletList.KindleBullet, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_Kindle_Buff(this));

            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 1, 1.3f, ShadowType.Illuminated, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Example: a component 0 of 8 with a base_damage_modifier of 1.5 gives 8 / 2 * 1.5 =
            // 6.
            return GetComponent(spell_source, 0) / 2f * spell_cast_data.base_damage_modifier;
        }
    }
}
