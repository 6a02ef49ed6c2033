/*
 * A projectile that, when it hits a victim or a wall, damages everything within a radius of its
 * body and then removes itself. The constructor builds and places the body, aims it, plays the
 * firing sound, adds a small blue light and caches the damage radius from the spell's first
 * component. Die plays the explosion particle and sound only when the bullet is removed for a
 * reason other than expiring.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;

using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;

using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Droplet_Bullet : Bullet
    {
        /// <summary>
        /// Cached once at construction. GetAOERadius reads the spell's current value instead, so
        /// the two differ if the component changes after this bullet is made.
        /// </summary>
        private float base_radius;

        public Spell_Droplet_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(14, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
            LoadLight(screen_source, screen_source.mLightTexture, 20, Color.Blue, 5f, 1f, ShadowType.Illuminated, true);

            base_radius = GetComponent(source, 0);
        }

        public float GetAOERadius() { return GetComponent(spell_source, 0); }

        public override void Die(bool expired)
        {
            // A second Die call returns at once, so the effects play and CleanBody runs at most
            // once.
            if (remove_me) { return; }
            // An expired bullet is removed without particles or sound.
            if (!expired)
            {
                screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, GetExplosionScale(base_radius));
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume);
            }

            remove_me = true;
            CleanBody();
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            bool activate = false;

            // The wall check runs only when the contact is not a victim.
            if (StandardBulletCollisionVictimCheck(b)) { activate = true; }
            else if (StandardBulletCollisionWallCheck(b, false)) { activate = true; }

            if(activate)
            {
                // The area hit is skipped if the body is already gone. Die still runs and returns
                // early if the bullet was already removed.
                if (body != null) { uber_Misc.AOEHit(screen_source, this, body.Position, base_radius, StandardAOEHit, GetPotentialAllVictimTypes()); }
                Die(false);
            }

            // True tells the caller this contact set the bullet off.
            return activate;
        }
    }
}
