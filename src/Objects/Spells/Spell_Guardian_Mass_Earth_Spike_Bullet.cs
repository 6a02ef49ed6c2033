/*
 * Earth spike bullet. It waits out its pause, then its delay, then moves its body to
 * fire_position, enables collision in Cat11 and plays the dust particle and trigger sound. It can
 * then hit for 0.2 s before its collision is turned off and it flags itself for removal. Draw
 * shows the spike animation at fire_position the whole time, and the animation does not advance
 * while paused.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;

using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_Mass_Earth_Spike_Bullet : Bullet
    {
        /// <summary>
        /// Turns true once the body has been moved into place and collision is on; from then on
        /// Update only checks for expiry.
        /// </summary>
        bool positionSet = false;
        float delay_time;
        public float pause = 0;
        /// <summary>
        /// Adds up the seconds spent paused, which are added to every later delay check. Example:
        /// with pause 1.0 and delay 0.5, the spike erupts about 1.5 s after fire_time and stops
        /// hitting after about 1.7 s.
        /// </summary>
        float temp_pause = 0;

        UberLibrary.uber_TextureManager utm;

        public Spell_Guardian_Mass_Earth_Spike_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(268, unique_id_override, source, cast_data)
        {
            body = BodyFactory.CreateCircle(screen_source.World, GetCurrentBulletSize(), GetCurrentBulletDensity());
            body.UserData = this;

            SetDirectionRotationInstant(position);
            delay_time = 0.5f;

            // Spikes without a player owner get a delay of at least 0.2 s.
            if (this.spell_source.player_owner == null && this.delay_time < 0.2f)
            {
                this.delay_time = 0.2f;
            }

            utm = new uber_TextureManager();
            utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/earth_spike", 32, 0, 32, 0, 4, 1, new Vector2(16, 20),
                new Point(0, 0),
                new Point(1, 0),
                new Point(2, 0),
                new Point(3, 0));

            // Animation speed comes from the delay. Up to 0.4 s it is 0.16 plus a share of 0.64
            // that falls to 0 at 0.4 s, so 0.2 gives 0.48. Above that it drops toward 0.08 at 0.8
            // s, so the default 0.5 gives 0.16 - 0.02 = 0.14.
            if (delay_time <= 0.4f)
            {
                utm.SetSpeed(0, 0.16f+MathHelper.Lerp(0.64f, 0, delay_time / 0.4f));
            }
            else
            {
                utm.SetSpeed(0, 0.16f - MathHelper.Lerp(0, 0.08f, (delay_time-0.4f) / 0.4f));
            }
            utm.SetPause(0, 60);
            utm.SetScale(0, this.visual_scale);

            utm.SetStandardAnimation(0);
        }

        /// <summary>
        /// A victim is hit and the contact is dropped by returning false, so the spike passes
        /// through and can hit others. A wall kills the spike and keeps the contact. Anything else
        /// is ignored.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable u = (Updatable)b.Body.UserData;
                u.OnHit(this);

                return false;
            }

            if (StandardBulletCollisionWallCheck(b))
            {
                this.Die(false);

                return true;
            }

            return false;
        }

        public override void Draw(RunersTime time)
        {
            // Opens its own sprite batch with the camera transform for every draw and closes it
            // after the single sprite.
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
                Resolution.getTransformationMatrix(screen_source.Camera.View));

            utm.Draw(screen_source.ScreenManager.SpriteBatch, ConvertUnits.ToDisplayUnits(this.fire_position), null, Color.White, 0, SpriteEffects.None, 0, 1);

            screen_source.ScreenManager.SpriteBatch.End();
        }

        public override void Update(RunersTime time)
        {
            // While paused, the bullet only counts time down and returns before any delay or
            // expiry check.
            if (pause <= 0)
            {
                utm.Update();
            }
            else
            {
                pause -= (float)time.stepTime.TotalSeconds;
                temp_pause += (float)time.stepTime.TotalSeconds;

                return;
            }

            if (!this.positionSet)
            {
                TimeSpan time_since = time.gameTime.Subtract(fire_time);
                if (time_since.TotalSeconds > this.delay_time + temp_pause)
                {
                    body.Position = this.fire_position;
                    HandleRoomBounds();
                    
                    // HandleRoomBounds may flag the bullet for removal. In that case collision is
                    // never enabled.
                    if (this.remove_me)
                    {
                        return;
                    }

                    this.body.OnCollision += CollisionEvent;
                    this.body.CollisionCategories = Category.Cat11;

                    this.positionSet = true;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, 2);
                    // Returning here means the expiry window is first checked on the next update.
                    return;
                }
            }

            if (this.positionSet == true)
            {
                if (body != null)
                {
                    // The spike can hit for 0.2 s after its delay. The time is measured from
                    // fire_time with temp_pause added, so a pause does not shorten this
                    // window.
                    if (time.gameTime.Subtract(fire_time).TotalSeconds > this.delay_time + temp_pause + 0.2f)
                    {
                        // Categories are cleared before CleanBody so nothing can be hit while the
                        // bullet is being removed.
                        body.CollisionCategories = Category.None;
                        CleanBody();
                        this.remove_me = true;
                    }
                }
            }
        }
    }
}
