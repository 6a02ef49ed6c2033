/*
 * A knockback bullet for the Surprisiest Assault challenge that shoves victims rather than
 * stopping on them. It is created in Cat11 at the shot position and gets its launch force on
 * finalize. On contact it pushes any victim whose OnHit accepts the hit, and it dies only when it
 * strikes a wall. After each physics step it turns the spell's trail cone emitter to match its
 * heading.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Challenge_Surprisiest_Assault_Pusher_Bullet : Bullet
    {
        public Challenge_Surprisiest_Assault_Pusher_Bullet(Spell source, float direction_radians, Vector2 shotPosition, int unique_id_override, SpellCastData cast_data) :
            base(376, unique_id_override, source, cast_data)
        {
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            this.body.Position = shotPosition;
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;
        }


        public override bool CollisionEvent(FarseerPhysics.Dynamics.Fixture a, FarseerPhysics.Dynamics.Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {

            if (base.StandardBulletCollisionVictimCheck(b))
            {
                Updatable upd = (Updatable)(b.Body.UserData);
                if (upd.OnHit(this))
                {
                    // The push is the bullet direction scaled by current knockback times 250, so a
                    // knockback of 2 applies 500 times the direction vector.
                    b.Body.ApplyForce(Vector2.Multiply(this.direction, GetCurrentKnockback() * 250f));
                }
                // Die is not called on a victim hit, so the bullet survives and can push further
                // victims.
                return false;
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }
            return false;
        }

        public override void PostPhysicsUpdate(RunersTime time)
        {
            if (this.body != null)
            {
                // Only the first emitter of particle_trail is turned; setting it to body.Rotation
                // makes the cone trail line up with the flight direction.
                ProjectMercury.Emitters.ConeEmitter e = (screen_source.GetPEMEmitter(spell_source.particle_trail))[0] as ProjectMercury.Emitters.ConeEmitter;
                e.Direction = body.Rotation;
            }
            base.PostPhysicsUpdate(time);
        }
    }
}
