/*
 * Defines a boss bullet that carries Spell_DarkBoss2_Kindle_Buff to whatever it hits. It gets a
 * short-lived light and plays the fire sound at launch.
 */
using Runers.Utilities;
using Runers.Objects;
using UberLibrary;
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;


using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_Kindle_Bullet : Bullet
    {
        public Spell_DarkBoss2_Kindle_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(361, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_DarkBoss2_Kindle_Buff(this));

            CreateStandardBody(Category.Cat3);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 1f, 1.3f, ShadowType.Illuminated, true, true);
            // The light may not exist, so its expiry is set only when it does.
            if (light != null)
                light.expire_period = 0.3f;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            // Half of spell component 0, times the cast's base damage modifier; component 10 with
            // modifier 1.5 gives 7.5.
            return (GetComponent(spell_source, 0) / 2) * spell_cast_data.base_damage_modifier;
        }
    }
}
