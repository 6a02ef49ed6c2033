/*
 * Overlay menu shown over a challenge in one of three modes: paused, failed or completed.
 * LoadContent builds the items for the mode, wraps navigation and selects the first item. Resume
 * appears only when paused. Restart appears when paused or failed, with Change Loadout as well if
 * the challenge allows a custom loadout. Exit always appears. EnterScreen sets the global pause to
 * Player, and LeaveScreen clears it unless Restart was chosen. Cancel closes the menu, except in
 * Failed mode, where it loads the main menu screens instead.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics.SamplesFramework;

namespace Runers.ScreenSystem
{
    class ChallengeMenuScreen : GameScreen
    {
        public enum ChallengeMenuScreenMode { Paused, Failed, Completed };

        /// <summary>
        /// Chooses which items LoadContent builds.
        /// </summary>
        ChallengeMenuScreenMode mode;
        ChallengeScreen screen;
        /// <summary>
        /// Set by RestartSelected; while true, LeaveScreen does not unpause.
        /// </summary>
        bool restart_selected = false;
        /// <summary>
        /// Index into ChallengeLibrary.challenges, used to read custom_loadout.
        /// </summary>
        int id;

        UberLibrary.uber_Menu menu;
        UberLibrary.uber_MenuScroller scroller;

        public ChallengeMenuScreen(ChallengeScreen screen, int challenge_id, ChallengeMenuScreenMode mode)
        {
            this.screen = screen;
            this.mode = mode;
            this.id = challenge_id;
            this.HasCursor = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            this.menu = new UberLibrary.uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight);
            this.menu.default_fade_time = 0.2f;

            // Each item below is added to both the menu and this scroller; wrapping and the first
            // selection use the scroller's list.
            this.scroller = new UberLibrary.uber_MenuScroller(this.menu, 540, 300, 200, 300, 0, 4);

            if (this.mode == ChallengeMenuScreenMode.Paused)
            {
                // Example: Paused gives Resume, Restart, [Change Loadout], Exit; Failed gives
                // Restart, [Change Loadout], Exit; Completed gives only Exit.
                this.menu.AddItem(new UberLibrary.uber_MenuItem(0, 0, 200, 50, this.ResumeSelected));
                this.menu.GetLastItem().texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText("Resume", Color.White, Vector2.Zero, Utilities.Enums.HAlign.Center, 0.7f, true));
                this.scroller.AddItem(this.menu.GetLastItem());
            }

            if (this.mode == ChallengeMenuScreenMode.Failed || this.mode == ChallengeMenuScreenMode.Paused)
            {
                this.menu.AddItem(new UberLibrary.uber_MenuItem(0, 0, 200, 50, this.RestartSelected));
                this.menu.GetLastItem().texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText("Restart", Color.White, Vector2.Zero, Utilities.Enums.HAlign.Center, 0.7f, true));
                this.scroller.AddItem(this.menu.GetLastItem());
                // Change Loadout appears only for challenges flagged custom_loadout.
                if (ChallengeLibrary.challenges[this.id].custom_loadout)
                {
                    this.menu.AddItem(new UberLibrary.uber_MenuItem(0, 0, 200, 50, this.ChangeLoadoutSelected));
                    this.menu.GetLastItem().texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText("Change Loadout", Color.White, Vector2.Zero, Utilities.Enums.HAlign.Center, 0.7f, true));
                    this.scroller.AddItem(this.menu.GetLastItem());
                }
            }

            this.menu.AddItem(new UberLibrary.uber_MenuItem(0, 0, 200, 50, this.GotoMenuSelected));
            this.menu.GetLastItem().texts.Add(new UberLibrary.uber_MenuItem.uber_menuItemText("Exit", Color.White, Vector2.Zero, Utilities.Enums.HAlign.Center, 0.7f, true));
            this.scroller.AddItem(this.menu.GetLastItem());

            // Wrapping runs after every item exists, so it covers the full list. scroller.items[0]
            // always exists because Exit is added in every mode.
            UberLibrary.uber_Menu.WrapItemNavigation(scroller.items);

            this.scroller.SelectItem(scroller.items[0]);
        }

        private void GotoMenuSelected(object sender, EventArgs e)
        {
            // Loads the background, main menu and stored challenge screen, then clears
            // ScreenManager.Challenge_Screen. This screen does not call ExitScreen here.
            LoadingScreen.Load(this.ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(true), this.ScreenManager.Challenge_Screen });
            this.ScreenManager.Challenge_Screen = null;
        }

        private void RestartSelected(object sender, EventArgs e)
        {
            // Set before Initialize and ExitScreen so that leaving this screen keeps the pause
            // state instead of unpausing.
            this.restart_selected = true;
            // The challenge is reinitialized on the existing ChallengeScreen rather than by
            // loading a new one.
            this.screen.Initialize();
            this.ExitScreen();
        }

        private void ResumeSelected(object sender, EventArgs e)
        {
            this.ExitScreen();
        }

        private void ChangeLoadoutSelected(object sender, EventArgs e)
        {
            // Same screens as Exit plus a LoadoutSelectionScreen for this challenge. Unlike Exit,
            // it passes false, leaves Challenge_Screen set and exits this menu.
            LoadingScreen.Load(this.ScreenManager, false, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(true), this.ScreenManager.Challenge_Screen, new LoadoutSelectionScreen(this.screen.challenge_id)});
            this.ExitScreen();
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            base.HandleInput(input, gameTime);


            if (input.IsMenuCancel())
            {
                // Failed mode has no Resume, so cancel loads the menu screens like Exit, but
                // without clearing Challenge_Screen.
                if (this.mode == ChallengeMenuScreenMode.Failed)
                {
                    LoadingScreen.Load(this.ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new MainMenuScreen(true), this.ScreenManager.Challenge_Screen});
                }
                else
                {
                    this.ExitScreen();
                }
            }

            // The menu still handles input after the cancel check in the same call.
            this.menu.HandleInput(input);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            this.menu.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            // Drawn with the resolution transform so the overlay and menu use virtual coordinates.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            // Black overlay at half the transition alpha, so it fades along with the screen
            // transition.
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_gradient, Resolution.GetVirtualRectangle(), Color.Black * (TransitionAlpha / 2.0f));
            this.menu.Draw();

            ScreenManager.SpriteBatch.End();

            // The base draw and PostDraw run after SpriteBatch.End, outside this batch.
            base.Draw(gameTime);
            PostDraw(gameTime);
        }

        public override void LeaveScreen()
        {
            // After a restart the pause state is left as it is; on every other exit the game is
            // unpaused.
            if (!restart_selected)
                Globals.paused = Enums.PauseState.Unpaused;
        }

        public override void EnterScreen()
        {
            // Every entry into this screen pauses the game with the Player pause state.
            Globals.paused = Enums.PauseState.Player;
        }
    }
}
