/*
 * Defines a delayed earth spike at a target position. It draws its animation right away, but it
 * only moves its body to the target, turns on collision, and plays its particle and sound after
 * the delay. A short while later it clears its body and marks itself for removal. Die is
 * overridden to do nothing, so the spike's life ends only through the timers in Update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_RumblingEarth_Bullet : Bullet
    {
        /// <summary>
        /// Becomes true once the body has moved to the target and collision has been enabled.
        /// </summary>
        bool positionSet = false;
        float delay_time;
        uber_TextureManager utm;

        public Spell_RumblingEarth_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data) : base(200, unique_id_override, source, cast_data)
        {
            // The body is made by hand with no collision handler. OnCollision and the category are
            // only attached when the delay ends.
            this.body = BodyFactory.CreateCircle(screen_source.World, GetCurrentBulletSize(), GetCurrentBulletDensity());
            body.IsStatic = false;
            // UserData points back to this bullet, as other bullets' collision code expects of the
            // bodies they hit.
            body.UserData = this;

            SetDirectionRotationInstant(position);
            delay_time = GetComponent(spell_source, 0);

            utm = new uber_TextureManager();
            utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/earth_spike", 32, 0, 48, 0, 4, 1,
                new Vector2(16.0f, 28.0f),
                new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0));
            utm.SetSpeed(0, 0.2f);
            utm.SetPause(0, 60);
            utm.SetStandardAnimation(0);

            delay_time = 0.4f;

        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return CollisionEventSoundOnHit(a, b, c);
        }
        /// <summary>
        /// An empty override: calls to Die leave the spike in place, and removal only happens
        /// through remove_me in Update.
        /// </summary>
        public override void Die(bool expired)
        {
        }

        public override void Draw(RunersTime time)
        {
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
            // The sprite is drawn at fire_position, so it shows at the target even while the body
            // has not yet been moved there.
            utm.Draw(screen_source.ScreenManager.SpriteBatch, ConvertUnits.ToDisplayUnits(this.fire_position), null, Color.White, 0.0f, SpriteEffects.None, 0, 1.0f);
            screen_source.ScreenManager.SpriteBatch.End();
        }

        public override void Update(RunersTime time)
        {
            // fire_time is taken from the first Update, with a zero TimeSpan meaning not yet set;
            // every delay is measured from that frame.
            if (fire_time == TimeSpan.Zero)
                fire_time = time.gameTime;

            utm.Update();

            if (!positionSet)
            {
                // For example, with delay_time at 0.4, the spike moves and collides after 0.4
                // seconds of game time, and its body is cleaned after 0.6 seconds.
                if (time.gameTime.Subtract(fire_time).TotalSeconds > delay_time)
                {
                    body.Position = fire_position;
                    // If the room bounds check marks the spike for removal, Update returns before
                    // any collision handler is attached.
                    HandleRoomBounds(); if (remove_me) { return; }
                    body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                    // Category 11 is set only here, so the spike cannot collide during the delay.
                    body.CollisionCategories = Category.Cat11;
                    positionSet = true;

                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
                }
            }
            else if (positionSet && body != null)
            {
                // The body is cleaned 0.2 seconds after the spike lands; the remove_me check below
                // then ends its life on the same schedule.
                if (time.gameTime.Subtract(fire_time).TotalSeconds > (delay_time + 0.2f))
                {
                    CleanBody();
                }
            }

            if (remove_me)
                return;

            // Buffs on the bullet keep being handled every frame until removal.
            HandleBuffs(time);

            if (uber_Misc.has_time_expired(delay_time+0.2f, fire_time, time))
                remove_me = true;
        }
    }
}
