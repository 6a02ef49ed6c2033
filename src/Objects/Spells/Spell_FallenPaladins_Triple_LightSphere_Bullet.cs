/*
 * Drives a bouncing light sphere bullet, entry 274, fired in a given direction. Collisions hit
 * victims through their OnHit, with an explosion sound only when OnHit returns true, while walls
 * and Cat9 fixtures play a second sound. Each update tops up the speed when it falls below a
 * threshold and turns the body to face its velocity.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using Runers.Utilities;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Triple_LightSphere_Bullet : Bullet
    {
        public Spell_FallenPaladins_Triple_LightSphere_Bullet(Spell source, float direction_radians, int unique_id_override
            ,SpellCastData cast_data
            )
            : base(274, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);
            // Restitution 0.5 makes the body rebound with half strength from what it strikes.
            body.Restitution = 0.5f;

            SetBodyPosition();

            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Cat9 fixtures are kept out of the victim branch and fall through to the wall branch
            // instead. Victim hits return false, while wall and Cat9 hits return true.
            if (StandardBulletCollisionVictimCheck(b) && b.CollisionCategories != Category.Cat9)
            {
                if ((b.Body.UserData as Updatable).OnHit(this))
                {
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);                   
                }

                return false;
            }
            else if (StandardBulletCollisionWallCheck(b, true) || FixtureInCategories(b,Category.Cat9))
            {
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode2, spell_source.s_explode_volume, spell_source.s_explode_cooldown);

                return true;
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                Vector2 vel = body.LinearVelocity;
                if (vel.Length() > 0)
                {
                    // Below base_bullet_speed / 5.4, the bullet is pushed along its own velocity
                    // with base_bullet_speed / 20. For a base of 270, that is a push of 13.5
                    // whenever speed is under 50. Zero velocity is skipped because it gives no
                    // direction.
                    if (body.LinearVelocity.Length() < (float)(base_bullet_speed / 5.4))
                    {
                        ApplyForce(body.LinearVelocity, base_bullet_speed / 20);
                    }
                }
            }

            //Override rotation
            if (body != null && body.LinearVelocity != Vector2.Zero)
            {
                // Rotation comes from velocity only when velocity is nonzero, so a stopped sphere
                // keeps its last heading.
                body.Rotation = uber_Misc.GetRadiansFromVector(body.LinearVelocity);
            }
        }
    }   
}
