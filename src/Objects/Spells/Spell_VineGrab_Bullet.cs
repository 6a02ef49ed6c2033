/*
 * Implements a spell bullet with data id 384 that grabs the first entity it hits. On a victim hit,
 * it asks the owning Spell_VineGrab to latch onto that entity and dies. Base bullet collision
 * handling always runs afterward. It also carries a short-lived light and plays the fire sound at
 * its start position.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Media;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
namespace Runers.Objects.Spells
{
    class Spell_VineGrab_Bullet : Bullet
    {
        public Spell_VineGrab_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(384, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // The body is positioned before rotation and sound, since the sound is played at
            // body.Position.
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            LoadLight(screen_source, screen_source.mLightTexture, 12, Color.White, 2.0f, 1.0f, ShadowType.Illuminated, true, true);
            // LoadLight can leave light null, so expire_period is set only when a light exists.
            if (light != null)
                light.expire_period = .2f;
            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact contact)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                // Victims whose UserData is not an Entity are not latched. They fall straight
                // through to base handling.
                Entity hit = b.Body.UserData as Entity;
                if (hit != null)
                {
                    (spell_source as Spell_VineGrab).Latch(hit);
                    Die(false);
                }
            }
            // The base collision runs even after Latch and Die, and its return value decides the
            // contact.
            return base.CollisionEvent(a, b, contact);
        }
    }
}
