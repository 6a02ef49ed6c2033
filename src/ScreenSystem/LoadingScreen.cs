using System;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Runers;
using Runers.ScreenSystem;
using Runers.Utilities;

using UberLibrary;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// The loading screen coordinates transitions between the menu system and the
    /// game itself
    /// </summary>
    public class LoadingScreen : GameScreen
    {
        #region Fields
        /// <summary>
        /// When false, Draw shows nothing, so quick loads do not flash a message.
        /// </summary>
        bool loadingIsSlow;
        bool otherScreensAreGone;
        private string custom_message = "";
        public int progress_counter_max;
        public int progress_counter = -1;
        private string progress_string = "";

        /// <summary>
        /// 0 = waiting for other screens to leave. 1 = StartProgressCounter was called, and this
        /// screen stays until something sets 2. 2 = done; the screen removes itself on the next
        /// Update.
        /// </summary>
        public int loading = 0;

        GameScreen[] screensToLoad;
        #endregion

        #region Initialization

        /// <summary>
        /// The constructor is private: loading screens should
        /// be activated via the static Load method instead.
        /// </summary>
        private LoadingScreen(ScreenManager screenManager, bool loadingIsSlow,
                              string custom_message, GameScreen[] screensToLoad)
        {
            this.custom_message = custom_message;
            this.loadingIsSlow = loadingIsSlow;
            this.screensToLoad = screensToLoad;

            // Registered on the manager so loading code can reach this screen through
            // Loading_Screen to report progress.
            screenManager.Loading_Screen = this;

            // Fades in over half the configured transition time.
            TransitionOnTime = TimeSpan.FromSeconds(Globals.perf_transition_time / 2);
        }


        /// <summary>
        /// Activates the loading screen.
        /// </summary>
        public static void Load(ScreenManager screenManager, bool loadingIsSlow,
            params GameScreen[] screensToLoad)
        {
            Load(screenManager, loadingIsSlow, "", screensToLoad);
        }
        public static void Load(ScreenManager screenManager, bool loadingIsSlow,
            string custom_message,
            params GameScreen[] screensToLoad)
        {
            // Tell all the current screens to transition off.
            foreach (GameScreen screen in screenManager.GetScreens())
                screen.ExitScreen();

            {
                // Create and activate the loading screen.
                LoadingScreen loadingScreen =
                    new LoadingScreen(screenManager, loadingIsSlow, custom_message, screensToLoad);

                screenManager.AddScreen(loadingScreen);
            }
        }


        #endregion
        #region Update and Draw

        /// <summary>
        /// Updates the loading screen.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                       bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);


            // Checked before the load block, so removal happens on the Update after loading
            // becomes 2. ResetElapsedTime stops the load time from counting as one long game
            // frame.
            if (loading == 2)
            {
                ScreenManager.RemoveScreen(this); // Remove ourselves, because we're done here...
                ScreenManager.Loading_Screen = null;
                this.ScreenManager.Game.ResetElapsedTime();
            }
            // If all the previous screens have finished transitioning
            // off, it is time to actually perform the load.
            if (otherScreensAreGone && loading == 0)
            {
                // Determine the screens we need to add...
                foreach (GameScreen screen in screensToLoad)
                    if (screen != null)
                        ScreenManager.AddScreen(screen);
                // StartProgressCounter may have set loading to 1 during the AddScreen calls. In
                // that case removal is left to whoever finishes the load.
                if (loading == 0)
                    loading = 2;
            }
        }


        /// <summary>
        /// Draws the loading screen.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // If we are the only active screen, that means all the previous screens
            // must have finished transitioning off.  We check for this in the Draw
            // method, rather than in Update, because it isn't enough to just test
            // ScreenState == Active: when the screen is transitioning on, the state
            // can sometimes be Active before the transition effect has finished.
            if ((ScreenState == ScreenState.Active) &&
                (ScreenManager.GetScreens().Length == 1))
            {
                // This is set only from Draw; Update waits on it before loading.
                otherScreensAreGone = true;
            }

            // The gameplay screen takes a while to load, so we display a loading
            // message while that is going on, but the menus load very quickly, and
            // it would look silly if we flashed this up for just a fraction of a
            // second while returning from the game to the menus. This parameter
            // tells us how long the loading is going to take, so we know whether
            // to bother drawing the message.
            if (loadingIsSlow)
            {
                SpriteBatch spriteBatch = ScreenManager.SpriteBatch;
                SpriteFont font = this.ScreenManager.Fonts.MenuSpriteFont;

                string message = "Loading...";
                if (this.custom_message != "")
                {
                    message = custom_message;
                }

                // Center the text in the viewport.
                Vector2 viewportSize = Resolution.GetVirtualCenter();

                // Draw something that indicates that we are waiting for a new video map.
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,
                    SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                spriteBatch.Draw(DataLoader.UI_gradient, Resolution.GetVirtualRectangle(), Color.Black);
                uber_Misc.DrawTextFast(spriteBatch, font, message, viewportSize, Runers.Utilities.Enums.HAlign.Center, Runers.Utilities.Enums.VAlign.Middle, Color.White, 2f, false);

                // The bar appears only after StartProgressCounter sets a positive maximum, which
                // also avoids dividing by zero. For example, 3 of 12 fills 0.25 of the bar.
                if (progress_counter_max > 0)
                {
                    // Positions are in virtual-resolution units, because the batch uses the
                    // resolution transform.
                    Globals.DrawBar(300, 600, 680, 30, (float)progress_counter / (float)progress_counter_max,
                        3, DataLoader.UI_white_pixel, DataLoader.UI_gradient,
                        spriteBatch);
                    uber_Misc.DrawTextFast(spriteBatch, font, progress_string,
                        new Vector2(Resolution.VWidth / 2, 630), Runers.Utilities.Enums.HAlign.Center, Color.White, 1f, false);
                }

                spriteBatch.End();
            }
        }

        public override void LeaveScreen()
        {
        }

        public override void EnterScreen()
        {
        }


        #endregion

        public void StartProgressCounter(int max_counter, string initial_message)
        {
            // Setting 1 keeps the screen up past the point where Update would mark it done.
            loading = 1;
            progress_counter = 0;
            progress_counter_max = max_counter;
            progress_string = initial_message;
        }

        public void AddProgress(string new_message)
        {
            // There is no clamp, so callers should not step past progress_counter_max.
            progress_counter++;
            progress_string = new_message;
        }
    }
}
