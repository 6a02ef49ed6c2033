/*
 * Popup that counts down 15 seconds, shows the seconds left and cancels itself when time runs out.
 * Each Update subtracts the elapsed game time from timer. Once timer drops below zero, it calls
 * OnCancel and then exits the screen.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

using Runers.Framework;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    public class ResolutionPopup : PopUpDialogScreen
    {
        private float timer;

        public ResolutionPopup(PopupDialogType screen_type, bool system_pause, bool fade_background, string message, string submessage = "") :
            base(screen_type, system_pause, fade_background, message, submessage)
        {
            timer = 15;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            timer -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            if (timer < 0)
            {
                // Expiry goes through OnCancel with a null sender and null arguments before the
                // screen exits.
                OnCancel(null, null);
                this.ExitScreen();
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default,
                RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            // Seconds are rounded up, so 14.2 left shows 15 and 0.3 shows 1.
            UberLibrary.uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText, Math.Ceiling(timer).ToString(), new Vector2(640, 350),
                Enums.HAlign.Center, Color.Yellow);
            this.ScreenManager.SpriteBatch.End();

        }
    }
}
