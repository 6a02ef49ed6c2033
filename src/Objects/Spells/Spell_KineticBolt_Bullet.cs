/*
 * Implements a bullet created at the standard body position, turned toward the given direction and
 * given a yellow light and a firing sound. Its launch force is deferred until finalization, and
 * its damage is spell component 0 times the cast data's damage modifier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_KineticBolt_Bullet : Bullet
    {
        public Spell_KineticBolt_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(15, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 9, Color.Yellow, 5, 1, Krypton.Lights.ShadowType.Illuminated, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // The force is applied at finalization rather than in the constructor.
            apply_force_when_finalized = true;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
