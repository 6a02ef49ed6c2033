/*
 * Draws a one-line performance readout along the bottom of the screen while
 * Globals.draw_performance is on: frames per second, the update, physics and draw figures read
 * from uber_Misc, and their sum. Draw counts each drawn frame, and Update turns that count into a
 * rate each time a full second of game time has accumulated. The fps shown is therefore the number
 * of Draw calls in the previous second. Both methods check the same flag, so while it is off
 * neither counting nor sampling happens.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Framework
{
    public class FrameRateCounter : DrawableGameComponent
    {
        /// <summary>
        /// Game time accumulated since the last one-second rollover; it only advances while the
        /// readout is enabled.
        /// </summary>
        private TimeSpan _elapsedTime = TimeSpan.Zero;
        private System.Globalization.NumberFormatInfo _format;

        /// <summary>
        /// Incremented by Draw, then copied into _frameRate and reset by Update on each rollover.
        /// </summary>
        private int _frameCounter;
        private int _frameRate;
        /// <summary>
        /// Highest sampled value since the figure was last published into the matching last_ field,
        /// which is what Draw shows.
        /// </summary>
        private double max_upd;
        private double max_phy;
        private double max_dra;
        private double last_upd;
        private double last_phy;
        private double last_dra;
        TimeSpan last_upd_time = TimeSpan.Zero;
        TimeSpan last_phy_time = TimeSpan.Zero;
        TimeSpan last_dra_time = TimeSpan.Zero;
        
        ScreenManager _screenManager;

        public FrameRateCounter(ScreenManager screenManager)
            : base(screenManager.Game)
        {
            this._screenManager = screenManager;
            // A dedicated number format forces '.' as the decimal separator, so the doubles below
            // print the same way whatever the machine's culture.
            this._format = new System.Globalization.NumberFormatInfo();
            this._format.NumberDecimalSeparator = ".";
        }

        public override void Update(GameTime gameTime)
        {
            if (Globals.draw_performance)
            {
                _elapsedTime += gameTime.ElapsedGameTime;

                if (_elapsedTime > TimeSpan.FromSeconds(1))
                {
                    // Subtracting one second instead of zeroing keeps the overshoot: with 1.016 s
                    // accumulated, 0.016 s carries into the next window, so the windows do not
                    // drift.
                    _elapsedTime -= TimeSpan.FromSeconds(1);
                    _frameRate = _frameCounter;
                    _frameCounter = 0;

                    // The performance values are read only here, once per rollover, so each is a
                    // single sample taken at that moment.
                    max_dra = Math.Max(max_dra, uber_Misc._performance_draw);
                    // When the one-second check against last_dra_time passes, the running maximum
                    // is published for display and restarted from zero; physics and update repeat
                    // the same pattern.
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
                // Counting here rather than in Update makes the fps reflect frames actually drawn.
                _frameCounter++;

                string fps = string.Format(_format, "{0} fps", _frameRate);
                string upd = string.Format(_format, "U: {0}", last_upd);
                string phy = string.Format(_format, "P: {0}", last_phy);
                string dra = string.Format(_format, "D: {0}", last_dra);
                string tot = string.Format(_format, "T: {0}", last_dra + last_upd + last_phy);

                // Uses its own batch with the resolution transform, so the 120-pixel column
                // spacing and the 20-pixel offset above Resolution.VHeight are in
                // virtual-resolution units.
                _screenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont, fps, new Vector2(5, Resolution.VHeight - 20), HAlign.Left, Color.White);
                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont, upd, new Vector2(125, Resolution.VHeight - 20), HAlign.Left, Color.White);
                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont, phy, new Vector2(245, Resolution.VHeight - 20), HAlign.Left, Color.White);
                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont, dra, new Vector2(365, Resolution.VHeight - 20), HAlign.Left, Color.White);
                uber_Misc.DrawText(_screenManager.SpriteBatch, _screenManager.Fonts.GenericFont, tot, new Vector2(485, Resolution.VHeight - 20), HAlign.Left, Color.White);
                _screenManager.SpriteBatch.End();
            }
        }
    }
}
