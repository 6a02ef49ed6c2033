using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// The backdrop under the menus. It stays drawn while menus cover it, so the menus above it
    /// can be full screens and still show it.
    /// </summary>
    public class BackgroundScreen : GameScreen
    {
        private Texture2D _background;

        public BackgroundScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
            TransitionOffTime = TimeSpan.FromSeconds(Globals.perf_transition_time);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            _background = ScreenManager.Content.Load<Texture2D>("backgrounds/gradient");
        }

        /// <summary>
        /// Never told it is covered, so it does not transition off under other screens.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, false);
        }

        public override void Draw(GameTime gameTime)
        {
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp,
                DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            ScreenManager.SpriteBatch.Draw(_background, Resolution.GetVirtualRectangle(), new Color(40, 40, 60) * TransitionAlpha);
            ScreenManager.SpriteBatch.End();
        }
    }
}
