/*
 * Shows the logos one by one while FarseerPhysicsGame.LoadStartup loads data in the background and
 * reports progress through prog_str, which Draw shows as a counter. Update adds frame time to
 * logo_time and moves to the next logo after LOGO_SECONDS. On the last logo it waits until the
 * game's loading flag clears. It then hands off once to the main menu, adding FileSelectionScreen
 * when no profile was loaded.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// The first screen: shows the logos one after another while the game's data loads in the
    /// background (FarseerPhysicsGame.LoadStartup), then loads the profile named in the config and
    /// opens the main menu, with the profile screen on top when there is no profile to load.
    /// Enter, Escape or a click skips the logo shown.
    /// </summary>
    public class LogoScreen : GameScreen
    {
        /// <summary>
        /// How long each logo stays up, and the span Draw fades over.
        /// </summary>
        private const double LOGO_SECONDS = 3.0;

        private List<LogoInfo> logos = new List<LogoInfo>();
        /// <summary>
        /// Update only advances this while a later logo exists, so logos[current_logo] stays in
        /// range once LoadContent has added a logo.
        /// </summary>
        private int current_logo = 0;
        private double logo_time = 0;
        private LoadStr prog_str = new LoadStr();
        /// <summary>
        /// Set when the hand-off starts, so later frames, while this screen transitions off, don't
        /// call LoadingScreen.Load again.
        /// </summary>
        private bool done = false;

        public LogoScreen()
        {
            TransitionOnTime = TimeSpan.FromSeconds(0.5);
            TransitionOffTime = TimeSpan.FromSeconds(0.5);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            LogoInfo studio = new LogoInfo();
            studio.image = ScreenManager.Content.Load<Texture2D>("UI/logos/kraken");
            studio.scale = 0.5f;
            studio.subtext = GameText.CreditsScreenPresentedBy;
            logos.Add(studio);

            (ScreenManager.Game as FarseerPhysicsGame).LoadStartup(prog_str);
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            base.HandleInput(input, gameTime);
            // Setting the full time makes the next Update show the next logo, or on the last one,
            // finish once loading is done.
            if (input.IsMenuSelect() || input.IsMenuCancel() || input.IsLeftClick())
                logo_time = LOGO_SECONDS;
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            if (done)
                return;

            logo_time += gameTime.ElapsedGameTime.TotalSeconds;
            // With one logo, Count - 1 is 0, so this never runs and logo_time keeps growing past
            // LOGO_SECONDS.
            if (logo_time >= LOGO_SECONDS && current_logo < logos.Count - 1)
            {
                current_logo++;
                logo_time = 0;
            }

            // The last logo stays up until the data has loaded.
            if (logo_time >= LOGO_SECONDS && !(ScreenManager.Game as FarseerPhysicsGame).loading)
            {
                done = true;
                // An empty filename skips LoadFile; profile_loaded is also false when LoadFile
                // returns false.
                bool profile_loaded = Globals.game_filename != string.Empty && RunersFile.LoadFile(Globals.game_filename);
                LoadingScreen.Load(ScreenManager, false, new BackgroundScreen(), new MainMenuScreen(false),
                    profile_loaded ? null : new FileSelectionScreen());
            }
        }

        public override void Draw(GameTime gameTime)
        {
            LogoInfo logo = logos[current_logo];
            // Each logo fades in over its first second and out over its last.
            float alpha = (float)MathHelper.Clamp((float)Math.Min(logo_time, LOGO_SECONDS - logo_time), 0f, 1f) * TransitionAlpha;
            // The last logo stays fully visible from 2 seconds on, because it may wait past 3
            // seconds for loading.
            if (current_logo == logos.Count - 1 && logo_time >= LOGO_SECONDS - 1)
                alpha = TransitionAlpha;

            SpriteBatch batch = ScreenManager.SpriteBatch;
            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default,
                RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            Vector2 center = Resolution.GetVirtualCenter();
            Vector2 size = new Vector2(logo.image.Width, logo.image.Height) * logo.scale;
            batch.Draw(logo.image, center - size / 2f, null, Color.White * alpha, 0f, Vector2.Zero, logo.scale, SpriteEffects.None, 0f);
            uber_Misc.DrawTextFast(batch, ScreenManager.Fonts.MenuSpriteFont, logo.subtext, new Vector2(center.X, center.Y + size.Y / 2f + 20f),
                Enums.HAlign.Center, Color.White * alpha, 1f, false);

            // The counter shows only while max_progress is above zero.
            if (prog_str.max_progress > 0)
                uber_Misc.DrawTextFast(batch, ScreenManager.Fonts.GenericFont, "Loading " + prog_str.progress + " / " + prog_str.max_progress,
                    new Vector2(Resolution.VWidth - 20, Resolution.VHeight - 30), Enums.HAlign.Right, Color.Gray * TransitionAlpha, 1f, false);

            batch.End();
        }
    }
}
