/*
 * Defines a bouncing light bullet that flies from its caster. It passes through victims while
 * hitting them, and bounces off walls and category 9 fixtures with a sound. Its damage, size and
 * speed are spell components scaled by the cast data. Each frame it gets a push when it has slowed
 * down too much, and it is turned to face the way it is moving.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_LightSphere_Bullet : Bullet
    {
        public Spell_LightSphere_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data) : base(126, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            // A restitution of 0.5 keeps half the normal speed on each bounce, because wall
            // contacts are allowed to resolve below.
            body.Restitution = 0.5f; //Bounces

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }
        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override float GetCurrentBulletSize()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.bullet_size;
        }
        public override float GetCurrentBulletSpeed()
        {
            return GetComponent(spell_source, 2) * spell_cast_data.bullet_speed;
        }

        /// <summary>
        /// A victim hit returns false, so the physics contact is cancelled and the sphere flies on
        /// through. A wall or category 9 hit returns true, so the contact resolves and the body
        /// bounces.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Victims in category 9 are kept out of this branch and fall to the bounce branch
            // instead.
            if (StandardBulletCollisionVictimCheck(b) && b.CollisionCategories != Category.Cat9)
            {
                Updatable u = (Updatable)b.Body.UserData;
                // The explode sound plays only when OnHit reports true.
                if (u.OnHit(this))
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                return false;
            }
            else if (StandardBulletCollisionWallCheck(b, true) || FixtureInCategories(b, Category.Cat9))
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
                Vector2 a = body.LinearVelocity;
                // The length check makes sure the velocity is never zero when it is used as the
                // push direction.
                if (a.Length() > 0)
                {
                    // For example, with a base speed of 27, a sphere slower than 5 gets a push
                    // along its current velocity with a magnitude argument of 1.35.
                    if (body.LinearVelocity.Length() < base_bullet_speed / (5.4))
                        ApplyForce(body.LinearVelocity, base_bullet_speed / 20);
                }
            }
            // The rotation follows the velocity only when it is non-zero, so a stopped sphere
            // keeps its last facing.
            if (body != null && body.LinearVelocity != Vector2.Zero)
            {
                body.Rotation = uber_Misc.GetRadiansFromVector(body.LinearVelocity);
            }
        }
    }
}
