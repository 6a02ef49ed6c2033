/*
 * Launches an earth spike that waits out a summoning delay and then emerges at its fire position,
 * where it stays live only briefly. The constructor builds the physics body, works out the delay
 * and sets the animation speed from it. Update records the first frame's time and moves the body
 * into place once the delay has passed. Only then does it attach CollisionEvent, and it kills the
 * spike 0.2 s later. Draw shows the animation at fire_position for the whole lifetime, including
 * the delay.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Objects;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_EarthSpike_Bullet : Bullet
    {
        /// <summary>
        /// Stays false until the spike emerges; it makes the emergence step run once, so the
        /// collision handler is subscribed only a single time.
        /// </summary>
        bool positionSet;
        /// <summary>
        /// Seconds between the first Update and emergence, read from the spell's first component.
        /// </summary>
        float delay_time;
        uber_TextureManager utm;

        /// <summary>
        /// Used by both the player and the AI.
        /// </summary>
        public Spell_EarthSpike_Bullet(
            Spell source,
            Vector2 position,
            int unique_id_override,
            SpellCastData cast_data)
            : base(24, unique_id_override, source, cast_data)
        {
            // This first sound plays at the caster's position with no cooldown; a second one plays
            // where the spike emerges.
            screen_source.PlaySEMSoundEffect(
                        spell_source.owner.body.Position,
                        this.spell_source.s_fire,
                        this.spell_source.s_fire_volume,
                        0);


            this.body = FarseerPhysics.Factories.BodyFactory.CreateCircle(screen_source.World, GetCurrentBulletSize(), GetCurrentBulletDensity());
            this.body.IsStatic = false;
            this.body.UserData = this;
            SetDirectionRotationInstant(position);

            // Summoning delay
            delay_time = GetComponent(spell_source, 0);

            // A null player owner is the AI caster, and only its spikes get the 0.2 s minimum.
            if (this.spell_source.player_owner == null)
            {
                if (delay_time < 0.2f)
                {
                    // We HAVE to let the opponent do some minimum kind or reaction. The earth delay spike can kinda hurt.
                    // 200ms is the minimum I'd recommend. Certainly not a frame-perfect thing.
                    delay_time = 0.2f;
                }
            }

            utm = new uber_TextureManager();
            utm.RegisterAnimation(screen_source.ScreenManager, "SpellSprites/earth_spike", 32, 0, 32, 0, 4, 1, new Vector2(16.0f, 20.0f), new Point[] {
                new Point(0,0),
                new Point(1,0),
                new Point(2,0),
                new Point(3,0)
            });

            // Short delays speed the animation up: a delay of 0.2 gives 0.16 + 0.32 = 0.48, and 0
            // gives 0.8. At 0.4 and above the base speed is 0.16, and 0.8 brings it down to 0.08.
            if (delay_time <= 0.4f)
            {
                // Animate up faster
                utm.SetSpeed(0, 0.16f + MathHelper.Lerp(4 * 0.16f, 0, delay_time / 0.4f));
            }
            else
            {
                // Back down jumps slower.
                utm.SetSpeed(0, 0.16f - MathHelper.Lerp(0f, 0.08f, (delay_time - 0.4f) / 0.4f));
            }


            utm.SetPause(0, 60);
            utm.SetScale(0, visual_scale);
            utm.SetStandardAnimation(0);

            LoadLight(screen_source,
                screen_source.mLightTexture, 
                15.0f, Color.SaddleBrown, 1.0f, 1.0f,
                Krypton.Lights.ShadowType.Illuminated, true);
        }

        /// <summary>
        /// Victims are hit but not stopped, so one spike can strike several bodies. A wall ends the
        /// spike without the death flag used on normal expiry.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                Updatable game_object = (Updatable)b.Body.UserData;
                game_object.OnHit(this);
                // Returning false means the physics engine gives no collision response.
                return false;  // return false to make the bullet behave as if nothing had hit it. There is no collision behaviour.
            }
            else if (StandardBulletCollisionWallCheck(b, false))
            {
                this.Die(false);
                return true;
            }

            return false;
        }

        public override void Draw(RunersTime time)
        {
   
            screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

            // fire_position is in simulation units and is turned into pixels for the camera-space
            // batch.
            utm.Draw(screen_source.ScreenManager.SpriteBatch, ConvertUnits.ToDisplayUnits(fire_position));

            screen_source.ScreenManager.SpriteBatch.End();

        }

        public override void Update(RunersTime time)
        {
            // A zero fire_time marks the first Update, so the delay is counted from the first
            // frame rather than from construction.
            if (fire_time == TimeSpan.Zero)
            {
                fire_time = time.gameTime;
            }

            utm.Update();


            if (positionSet == false)
            {
                TimeSpan time_offset = time.gameTime.Subtract(fire_time);

                if (time_offset.TotalSeconds > delay_time)
                {
                    this.body.Position = fire_position;

                    if (this.light != null && this.body != null)
                    {
                        this.light.X = this.MyPositionInPixels.X;
                        this.light.Y = this.MyPositionInPixels.Y;
                    }

                    // Room bounds are checked before the collision handler is attached, so a spike
                    // that is out of bounds returns here without ever being able to hit.
                    this.HandleRoomBounds();
                    if (remove_me)
                    {
                        return;
                    }

                    this.body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
                    this.body.CollisionCategories = FarseerPhysics.Dynamics.Category.Cat11;

                    positionSet = true;

                    screen_source.TriggerPEMParticle(this.spell_source.particle_trail, this.MyPositionInPixels, visual_scale);

                    screen_source.PlaySEMSoundEffect(
                        this.body.Position,
                        this.spell_source.s_fire,
                        this.spell_source.s_fire_volume,
                        this.spell_source.s_fire_cooldown);
                }
            }
            else if (positionSet == true)
            {
                // The spike stays live for 0.2 s after it emerges; with a 0.5 s delay it dies once
                // 0.7 s have passed.
                if (time.gameTime.Subtract(fire_time).TotalSeconds > delay_time + 0.2f) 
                {
                    this.Die(true);
                }
            }

            if (remove_me)
            {
                return;
            }

            HandleBuffs(time);
        }
    }
}
