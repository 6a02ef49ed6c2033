/*
 * Projectile that builds a standard body in collision category Cat3 at the given origin, aims it
 * along direction_radians, attaches a yellow light and plays the owning spell's fire sound. Launch
 * force is flagged for finalization rather than applied in the constructor.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Collision;
using Krypton;
using Krypton.Lights;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_DarkBoss2_KineticBolt_Bullet : Bullet
    {
        #region Construction

        public Spell_DarkBoss2_KineticBolt_Bullet(Spell spell_source, Vector2 origin, float direction_radians,
            int unique_id_override, SpellCastData cast_data) : base(362, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);

            LoadLight(screen_source, screen_source.mLightTexture, 9f, Color.Yellow, 1.0f, 1.0f, ShadowType.Illuminated, true, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            // Set last, after the body and direction exist, so the flag is read together with the
            // finished setup.
            apply_force_when_finalized = true;
        }

        #endregion

        #region Game Functions
        public override float GetCurrentBulletDamage()
        {
            // Damage is spell component 0 scaled by the cast's modifier; for example, a component
            // of 20 with a modifier of 1.5 gives 30.
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        #endregion
    }
}
