/*
 * Fires a spinning projectile that leaves a trail as it flies. The constructor builds the body at
 * the caster's position, sets the direction with a 0.1 accuracy jitter, turns the body to face
 * that heading, attaches a small light, plays the fire sound, defers the force until finalization
 * and picks a random spin sign. Every Update turns the sprite and, once 0.03 seconds have passed
 * since the last spawn, adds a Spell_FlamingBoneToss_Buff_Placer at the current position. Draw
 * renders texture1 centered at that position.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_FlamingBoneToss_Bullet : Bullet
    {
        // Animation related stuff
        private float rotation = 0f;
        /// <summary>
        /// Sign of the spin, set to +1 or -1 in the constructor.
        /// </summary>
        private int rot_dir = 1;
        /// <summary>
        /// Game time of the last placer spawn. Update updates it only when the interval has
        /// expired.
        /// </summary>
        private TimeSpan last_lay_time = TimeSpan.Zero;

        public Spell_FlamingBoneToss_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(392, unique_id_override, source, cast_data)
        {
            // Create base body then modify it
            this.CreateStandardBodyExt(Category.Cat3, spell_source.owner.body.Position);
            // The direction is set first and then jittered, and the body rotation below is derived
            // from the jittered direction.
            SetDirectionRotationStandard(direction_radians);
            this.direction = ApplyAccuracy(this.direction, 0.1f);

            // Turns the physics body to the angle from the origin to the direction vector, so the
            // body faces its heading.
            if (body != null)
                body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, this.direction);

            // For lighting
            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.White, 5f, 1f, Krypton.Lights.ShadowType.Illuminated, true, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            
            // Needed to do it this way for recasting skills
            apply_force_when_finalized = true;

            // A result of 0 gives clockwise-positive spin (+1); any other result gives -1.
            rot_dir = Runers.Utilities.Globals.RandomInt(2) == 0 ? 1 : -1;
        }

        public override void Draw(Runers.Utilities.RunersTime time)
        {
            base.Draw(time);

            // Nothing is drawn once the bullet is marked for destruction or removal.
            if (body != null && !destroy_me && !remove_me)
            {
                // Begin sprite batch
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null,
                                  null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                // The origin is the texture's center, so the rotation spins the sprite around its
                // middle; it is drawn at scale 0.3.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1,
                                                                MyPositionInPixels,
                                                                null,
                                                                Color.White,
                                                                rotation,
                                                                new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2),
                                                                0.3f,
                                                                SpriteEffects.None,
                                                                0f);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(Runers.Utilities.RunersTime time)
        {
            base.Update(time);

            // Adds 0.17 radians per Update call with no elapsed-time factor, so the spin rate
            // follows the update rate.
            rotation += 0.17f * rot_dir;

            if (UberLibrary.uber_Misc.has_time_expired(0.03f, last_lay_time, time))
            {
                // Resetting the timestamp only here spaces spawns at least 0.03 seconds apart,
                // measured on gameTime.
                last_lay_time = time.gameTime;

                if (body != null)
                {
                    // The placer is finalized before it is added to the screen's object list,
                    // using the bullet's current position and cast data.
                    Spell_FlamingBoneToss_Buff_Placer placer = new Spell_FlamingBoneToss_Buff_Placer(spell_source, body.Position, -1, spell_cast_data);
                    placer.FinalizeSetup();
                    screen_source.objects.Add(placer);
                }
            }
        }
    }
}
