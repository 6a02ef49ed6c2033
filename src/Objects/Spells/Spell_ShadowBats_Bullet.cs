/*
 * Flies a bat-shaped projectile along a wavering path. The constructor builds the body and light,
 * plays the fire sound, defers the force, registers eight two-frame animations, one per compass
 * direction, in a per-bullet texture manager, then queues 100 path points. Update advances that
 * manager. Draw first picks the animation matching the current heading and scales animation speed
 * by body velocity, then draws the frame tinted dim gray.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using Krypton;
using Krypton.Lights;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_ShadowBats_Bullet : Bullet
    {
        // Animation Textures
        UberLibrary.uber_TextureManager utm;
        /// <summary>
        /// Animation indices stay -1 until the constructor registers them.
        /// </summary>
        protected int texture_up = -1;
        protected int texture_right = -1;
        protected int texture_down = -1;
        protected int texture_left = -1;
        protected int texture_upright = -1;
        protected int texture_upleft = -1;
        protected int texture_downright = -1;
        protected int texture_downleft = -1;

        public Spell_ShadowBats_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(401, unique_id_override, source, cast_data)
        {
            // Create base body then modify it
            CreateStandardBody(Category.Cat11);
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);

            // For lighting
            LoadLight(screen_source, screen_source.mLightTexture, 10f, Color.White, 2f, 2f, Krypton.Lights.ShadowType.Illuminated, true, true);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            
            // Needed to do it this way for recasting skills
            apply_force_when_finalized = true;

            // Animation Textures
            utm = new UberLibrary.uber_TextureManager();
            // One array variable is reused for each direction; each RegisterAnimation call
            // receives a fresh array.
            Point[] pts;
            
            // Down
            pts = new Point[] { new Point(0, 0),
                                new Point(1, 0) };
            // Rows 0 to 7 of the sheet are, in order: down, downleft, left, upleft, up, upright,
            // right, downright. Each uses frames (0,row) and (1,row) at speed 0.25.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, pts);
            utm.SetSpeed(texture_down, 0.25f);

            // DownLeft
            pts = new Point[] { new Point(0, 1),
                                new Point(1, 1) };
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, pts);
            utm.SetSpeed(texture_downleft, 0.25f);

            // Left
            pts = new Point[] { new Point(0, 2),
                                new Point(1, 2) };
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, pts);
            utm.SetSpeed(texture_left, 0.25f);

            // UpLeft
            pts = new Point[] { new Point(0, 3),
                                new Point(1, 3) };
            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, pts);
            utm.SetSpeed(texture_upleft, 0.25f);

            // Up
            pts = new Point[] { new Point(0, 4),
                                new Point(1, 4) };
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, pts);
            utm.SetSpeed(texture_up, 0.25f);

            // UpRight
            pts = new Point[] { new Point(0, 5),
                                new Point(1, 5) };
            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, pts);
            utm.SetSpeed(texture_upright, 0.25f);

            // Right
            pts = new Point[] { new Point(0, 6),
                                new Point(1, 6) };
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, pts);
            utm.SetSpeed(texture_right, 0.25f);

            // DownRight
            pts = new Point[] { new Point(0, 7),
                                new Point(1, 7) };
            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8, pts);
            utm.SetSpeed(texture_downright, 0.25f);

            // Set Standard/Default animation
            utm.SetStandardAnimation(0);

            // Path Point building time
            float velocity_x = 0f;
            // Point i has y = -i * 3, so 0, -3 and so on to -297. Its x is the running sum of the
            // earlier RandomIntBetween(-1, 1) results, so the first point has x = 0. If the draws
            // are 1, 1 and -1, the first four x values are 0, 1, 2, 1.
            for (var i = 0; i < 100; i++) {
                AddPathPoint(new Vector2(velocity_x, -i * 3), 1f);
                velocity_x += Globals.RandomIntBetween(-1, 1);
            }
        }

        public override void Update(Runers.Utilities.RunersTime time)
        {
            base.Update(time);

            // Advances the current animation's frames; which animation is current is chosen in
            // Draw.
            utm.Update();
        }

        public override void Draw(Runers.Utilities.RunersTime time)
        {
            base.Draw(time);

            // Drawing needs a standard or inserted animation index to be set in the manager.
            if (body != null && utm != null && (utm.standard_animation >= 0 || utm.inserted_animation >= 0))
            {
                // Begin sprite batch
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null,
                                                  screen_source.draw_effect, Resolution.getTransformationMatrix(screen_source.Camera.View));

                // Direction selection runs in Draw before utm.Draw, so the drawn frame comes from
                // the animation chosen this frame.
                UpdateDirectionTextureFunction8D();
                utm.Draw(screen_source.ScreenManager.SpriteBatch, MyPositionInPixels, null, Color.DimGray, 0f, SpriteEffects.None, 0f, 1f);

                // End spritebatch
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        protected void UpdateDirectionTextureFunction8D()
        {
            // The modulo brings the angle into [0, 360) for inputs down to -360, and subtracting
            // from 360 gives (0, 360]. A returned 90 becomes 270 (down); a returned 0 becomes 360
            // and falls to the final else (right).
            float angle = 360f - (UberLibrary.uber_Misc.GetDegreesBetweenPoints(LastPosition, LastPosition + direction) + 360f) % 360f;

            // Eight 45-degree sectors centered on 45, 90 and onward in 45-degree steps. A value
            // exactly on a boundary goes to the lower sector, and anything at or below 22.5 or
            // above 337.5 is right.
            if (angle > 22.5 && angle <= 67.5)
                utm.SetStandardAnimation(texture_upright);
            else if (angle > 67.5 && angle <= 112.5)
                utm.SetStandardAnimation(texture_up);
            else if (angle > 112.5 && angle <= 157.5)
                utm.SetStandardAnimation(texture_upleft);
            else if (angle > 157.5 && angle <= 202.5)
                utm.SetStandardAnimation(texture_left);
            else if (angle > 202.5 && angle <= 247.5)
                utm.SetStandardAnimation(texture_downleft);
            else if (angle > 247.5 && angle <= 292.5)
                utm.SetStandardAnimation(texture_down);
            else if (angle > 292.5 && angle <= 337.5)
                utm.SetStandardAnimation(texture_downright);
            else
                utm.SetStandardAnimation(texture_right);

            // Slow the animation based on velocity of the object
            if (body.LinearVelocity.Length() < 0.25f)
                utm.movement_multiplier = 0f;
            else if (body.LinearVelocity.Length() < 30f)
                utm.movement_multiplier = MathHelper.Lerp(0f, 1f, body.LinearVelocity.Length() / 30f);
            else
                utm.movement_multiplier = 1f;
        }
    }
}
