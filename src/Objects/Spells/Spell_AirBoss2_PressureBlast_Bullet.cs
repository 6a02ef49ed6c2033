/*
 * Straight-flying projectile that can deliver an area hit. The constructor builds a standard Cat3
 * body, aims it and plays the fire sound. Wall contact ends it quietly through Die(true), and
 * ExplodeMe deals area damage within explosion_radius of the body.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using UberLibrary;

using Runers.ScreenSystem;
using Krypton;
using Krypton.Lights;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;

namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_PressureBlast_Bullet : Bullet
    {
        private float explosion_radius;

        public Spell_AirBoss2_PressureBlast_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
            base(351, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            // The radius is in the same units as body.Position for ExplodeMe's area hit, and it
            // also sizes the explosion particle: 3 / 2.1 ≈ 1.43.
            explosion_radius = 3.0f;
        }

        public override void Die(bool expired)
        {
            // A second call neither replays the effects nor cleans the body again.
            if (remove_me)
            {
                return;
            }

            // Only a non-expiring death shows the explosion particle and sound; wall hits pass
            // true and vanish without them.
            if (!expired)
            {
                this.screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, (explosion_radius / 2.1f));
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume);
            }
            remove_me = true;

            CleanBody();
        }

        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (this.StandardBulletCollisionWallCheck(b))
            {
                Die(true);
            }
            // Returning false tells Farseer not to resolve the contact physically, so the bullet
            // is never pushed back.
            return false;
        }

        public void ExplodeMe()
        {
            // Does nothing while there is no body.
            if (body != null)
            {
                uber_Misc.AOEHit(screen_source, this, body.Position, explosion_radius, this.StandardAOEHit, spell_source.GetPotentialAllVictimTypes());
            }
        }
    }
}
