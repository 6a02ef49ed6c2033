/*
 * Draws a one-line performance readout along the bottom of the screen while
 * Globals.draw_performance is set: frames per second, the update, physics and draw figures read
 * from uber_Misc, and their sum. Draw counts frames and renders text from cached values. Once per
 * accumulated second, Update turns the frame count into a rate and refreshes the cached figures.
 * Both do nothing while the flag is off, so no frames or time are counted then.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using System.Globalization;

namespace FarseerPhysics.SamplesFramework {
    public class FrameRateCounter : DrawableGameComponent {
        private TimeSpan _elapsedTime = TimeSpan.Zero;
        private NumberFormatInfo _format;
        private int _frameCounter;
        private int _frameRate;

        /// <summary>
        /// The max_* fields hold the largest figure sampled since the last refresh, last_* the
        /// figure shown, and last_*_time when each was published.
        /// </summary>
        private double max_upd = 0.0d;
        private double max_phy = 0.0d;
        private double max_dra = 0.0d;
        private TimeSpan last_upd_time = TimeSpan.Zero;
        private TimeSpan last_phy_time = TimeSpan.Zero;
        private TimeSpan last_dra_time = TimeSpan.Zero;
        private double last_upd = 0.0d;
        private double last_phy = 0.0d;
        private double last_dra = 0.0d;

        private ScreenManager _screenManager;

        public FrameRateCounter(ScreenManager screenManager)
            : base(screenManager.Game) {

            _screenManager = screenManager;
            // A fixed "." separator keeps the numbers formatted the same under any system culture.
            _format = new System.Globalization.NumberFormatInfo();
            _format.NumberDecimalSeparator = ".";
        }

        public override void Update(GameTime gameTime)
        {
            if (Globals.draw_performance)
            {
                _elapsedTime += gameTime.ElapsedGameTime;

                // Subtracting one second rather than resetting keeps the overshoot; the rate is
                // the number of Draw calls counted during that second.
                if (_elapsedTime > TimeSpan.FromSeconds(1))
                {
                    _elapsedTime -= TimeSpan.FromSeconds(1);
                    _frameRate = _frameCounter;
                    _frameCounter = 0;

                    // This block runs once per second, so each max gets one sample per second. It
                    // is published to last_* and cleared when has_time_expired reports one second
                    // since last_*_time.
                    max_dra = Math.Max(max_dra, uber_Misc._performance_draw);

                    if (uber_Misc.has_time_expired(1.0f, last_dra_time, new RunersTime(gameTime.TotalGameTime, gameTime.ElapsedGameTime)))
                    {
                        last_dra_time = gameTime.TotalGameTime;
                        last_dra = max_dra;
                        max_dra = 0;
                    }

                    max_phy = Math.Max(max_phy, uber_Misc._performance_physics);

                    if (uber_Misc.has_time_expired(1.0f, last_phy_time, new RunersTime(gameTime.TotalGameTime, gameTime.ElapsedGameTime)))
                    {
                        last_phy_time = gameTime.TotalGameTime;
                        last_phy = max_phy;
                        max_phy = 0;
                    }

                    max_upd = Math.Max(max_upd, uber_Misc._performance_update);

                    if (uber_Misc.has_time_expired(1.0f, last_upd_time, new RunersTime(gameTime.TotalGameTime, gameTime.ElapsedGameTime)))
                    {
                        last_upd_time = gameTime.TotalGameTime;
                        last_upd = max_upd;
                        max_upd = 0;
                    }


                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            if (Globals.draw_performance)
            {
                _frameCounter++;

                string fps = string.Format(_format, "{0} fps", _frameRate);
                string update_d = string.Format(_format, "U: {0}", last_upd);
                string physics_d = string.Format(_format, "P: {0}", last_phy);
                string draw_d = string.Format(_format, "D: {0}", last_dra);
                // T is the sum of the three published figures.
                string game_d = string.Format(_format, "T: {0}", last_dra + last_upd + last_phy);

                _screenManager.SpriteBatch.Begin(
                    SpriteSortMode.Deferred,
                    BlendState.AlphaBlend,
                    SamplerState.LinearWrap,
                    DepthStencilState.Default,
                    RasterizerState.CullNone, null,
                    Resolution.getTransformationMatrix());

                // Five labels share one row 20 pixels above the virtual bottom edge, 120 pixels
                // apart starting at x = 5.
                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont,
                    fps,
                    new Vector2(5 ,Resolution.VHeight - 20),
                    HAlign.Left, Color.White, 1, 0);

                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont,
                    update_d,
                    new Vector2(5 + 120, Resolution.VHeight - 20),
                    HAlign.Left, Color.White, 1, 0);

                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont,
                    physics_d,
                    new Vector2(5 + 120 * 2, Resolution.VHeight - 20),
                    HAlign.Left, Color.White, 1, 0);

                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont,
                    draw_d,
                    new Vector2(5 + 120 * 3, Resolution.VHeight - 20),
                    HAlign.Left, Color.White, 1, 0);

                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont,
                    game_d,
                    new Vector2(5 + 120 * 4, Resolution.VHeight - 20),
                    HAlign.Left, Color.White, 1, 0);

                _screenManager.SpriteBatch.End();
            }
        }
    }
}
