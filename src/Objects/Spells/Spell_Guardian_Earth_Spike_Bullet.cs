/*
 * Earth spike bullet that stays inert for delay_time after its first Update. It then snaps its
 * body to fire_position, runs the room-bounds check and enables collisions for a 0.2-second
 * window. After that the body is cleaned up and the bullet is flagged for removal. fire_time is
 * stamped on the first Update, so all timing counts from then rather than from construction. Draw
 * always renders the animation at fire_position, whether or not the body has been placed.
 */
using System;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.Objects;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Krypton;
using Krypton.Lights;
using FarseerPhysics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.SamplesFramework;

using UberLibrary;


namespace Runers.Objects.Spells
{
    class Spell_Guardian_Earth_Spike_Bullet : Bullet
    {
        /// <summary>
        /// Flips once the delay has passed and the body has been placed and armed; it decides which
        /// half of Update runs.
        /// </summary>
        bool positionSet = false;
        /// <summary>
        /// Seconds from the first Update until the spike appears; collisions stay live until
        /// delay_time + 0.2.
        /// </summary>
        float delay_time;
        uber_TextureManager utm;
        public Spell_Guardian_Earth_Spike_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            : base(263, unique_id_override, source, cast_data)
        {
            screen_source.PlaySEMSoundEffect(spell_source.owner.body.Position, spell_source.s_fire, spell_source.s_fire_volume, 0);
            body = BodyFactory.CreateCircle(screen_source.World, GetCurrentBulletSize(), GetCurrentBulletDensity());
            body.IsStatic = false;
            body.UserData = this;

            SetDirectionRotationInstant(position);

            delay_time = .5f;
            delay_time = .5f; //Make the static time .5, and the counter speed up as it nears

            utm = new uber_TextureManager();
            utm.RegisterAnimation(
                screen_source.ScreenManager,
                "SpellSprites/earth_spike",
                32, 0, 32, 0, 4, 1,
                new Vector2(16, 20),
                new Point[] { new Point(0, 0),
                              new Point(1, 0),
                              new Point(2, 0),
                              new Point(3, 0)});

            // With delay_time 0.5 the else branch runs: (0.5 - 0.4) / 0.4 = 0.25, Lerp(0, 0.08,
            // 0.25) = 0.02, giving a speed of 0.16 - 0.02 = 0.14. A delay at or under 0.4 speeds
            // the animation up instead, reaching 0.80 at zero delay.
            if (delay_time <= .4f)
            {
                utm.SetSpeed(0, .16f + MathHelper.Lerp(.64f, 0, delay_time / .4f));
            }
            else
            {
                utm.SetSpeed(0, .16f - MathHelper.Lerp(0, .08f, (delay_time - .4f) / .4f));
            }
            utm.SetPause(0, 60);
            utm.SetScale(0, 3f);
            utm.SetStandardAnimation(0);
        }
        /// <summary>
        /// A victim is hit and the contact is rejected by returning false, so the spike passes
        /// through. A wall kills the spike and keeps the contact. Anything else is ignored.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable theHit = (Updatable)b.Body.UserData;
                theHit.OnHit(this);
                return false;
            }
            if (StandardBulletCollisionWallCheck(b, false))
            {
                Die(false);
                return true;
            }
            return false;
        }
        public override void Draw(RunersTime time)
        {
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View ));
            utm.Draw(screen_source.ScreenManager.SpriteBatch, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits( fire_position ));
            screen_source.ScreenManager.SpriteBatch.End();
        }

        public override void Update(RunersTime time)
        {

            // Stamped on the first Update; every later timing check subtracts from this value.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }

            utm.Update();


            // Until the delay passes, no collision handler is attached, so nothing can be hit
            // before the spike moves into place.
            if (!positionSet)
            {
                TimeSpan elapsedTime = time.gameTime.Subtract(fire_time);
                if (elapsedTime.TotalSeconds > delay_time)
                {
                    body.Position = fire_position;
                    // If the bounds check sets remove_me, Update returns here, and the handler and
                    // category are never attached.
                    HandleRoomBounds();
                    if (remove_me)
                    {
                        return;
                    }
                    body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                    body.CollisionCategories = Category.Cat11;
                    positionSet = true;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                }
            }
            else if (positionSet)
            {
                // The body may already have been released by CleanBody on an earlier frame, hence
                // the null check.
                if(body != null)
                {
                    // Collisions are live from delay_time to delay_time + 0.2 (0.5 to 0.7 seconds
                    // by default). Setting the category to None before CleanBody stops further
                    // contacts.
                    if (time.gameTime.Subtract(fire_time).TotalSeconds > delay_time + .2f)
                    {
                        body.CollisionCategories = Category.None;
                        CleanBody();
                    }
                }
            }

            if (remove_me) { return; }

            HandleBuffs(time);

            // Uses the same delay_time + 0.2 deadline as the body cleanup above.
            if (uber_Misc.has_time_happened(delay_time+.2f, fire_time, time))
            {
                remove_me = true;
            }
        }
    } 
}
