/*
 * Implements a challenge bullet with data id 385 that flies through victims and shoves each one it
 * successfully hits, but dies on walls. It is placed at the given start, plays the spell's fire
 * sound there, and keeps the trail emitter's cone aimed along its rotation every update.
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
    class Challenge_Hallway_Pusher_Spell_Bullet : Bullet
    {
        public Challenge_Hallway_Pusher_Spell_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data, Vector2 startPosition)
            : base(385, unique_id_override, source, cast_data)
        {
            // The body uses Cat11, unlike the Cat3 bodies of the other bullets here.
            CreateStandardBody(Category.Cat11);
            // The position is set before the sound is played because the sound is placed at
            // body.Position.
            body.Position = startPosition;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact contact)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable hit = (Updatable)b.Body.UserData;
                if (hit.OnHit(this))
                {
                    // The push is applied only when OnHit reports a hit. Its strength is knockback
                    // × 375 (25 × 15) along direction, so a knockback of 2 scales direction by
                    // 750.
                    b.Body.ApplyForce(Vector2.Multiply(direction, GetCurrentKnockback() * 25 * 15));
                }
                // Returning false after a victim means the bullet keeps flying and can push
                // several victims.
                return false;
            }
            else
            {
                // Wall contacts kill the bullet and return true. Anything else that is neither
                // victim nor wall returns false.
                if (StandardBulletCollisionWallCheck(b, false))
                {
                    Die(false);
                    return true;
                }
                return false;
            }
        }

        public override void Update(Utilities.RunersTime time)
        {
            // This casts the first emitter of the trail to a ConeEmitter. The cone's direction is
            // synced to the body rotation before base.Update, so the trail follows the current
            // heading.
            ConeEmitter o = screen_source.GetPEMEmitter(spell_source.particle_trail)[0] as ConeEmitter;
            o.Direction = body.Rotation;
            base.Update(time);
        }
    }
}
