/*
 * A menu screen that lets the player resume a saved game, start a new one or go back. LoadContent
 * builds a three-item menu. Update, Draw and HandleInput each forward to that menu, so they depend
 * on LoadContent having run first. Continue loads the save and then deletes it before moving to
 * the game screens. New Game asks for confirmation before opening difficulty selection. Back and
 * the cancel input both go through OnScreenCancel.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.ScreenSystem
{
    class ContinueSelectionScreen : GameScreen
    {
        /// <summary>
        /// Created in LoadContent and used by every later Update, Draw and HandleInput call.
        /// </summary>
        uber_Menu menu;

        #region Initialization

        /// <summary>
        /// Constructor.
        /// </summary>
        public ContinueSelectionScreen()
        {
            HasCursor = true;
        }

        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            
            menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight);
            menu.default_fade_time = 0.2f;

            // The items are stacked 40 pixels apart at y 300, 340 and 380, and each is 40 high, so
            // they sit edge to edge.
            uber_MenuItem item = new uber_MenuItem(540, 300, 200, 40, new EventHandler(ContinueSelected));
            item.texts.Add(new uber_MenuItem.uber_menuItemText("Continue", Color.White, Vector2.Zero, HAlign.Center, 0.8f, true));
            menu.AddItem(item);

            item = new uber_MenuItem(540, 340, 200, 40, new EventHandler(NewGameSelected));
            item.texts.Add(new uber_MenuItem.uber_menuItemText("New Game", Color.White, Vector2.Zero, HAlign.Center, 0.8f, true));
            menu.AddItem(item);

            item = new uber_MenuItem(540, 380, 200, 40, new EventHandler(OnScreenCancel));
            item.texts.Add(new uber_MenuItem.uber_menuItemText("Back", Color.White, Vector2.Zero, HAlign.Center, 0.8f, true));
            menu.AddItem(item);
        }

        #endregion

        private void ContinueSelected(object sender, EventArgs e)
        {
            // The order matters here. The game must be loaded before DestroyGameSave deletes the
            // save, and clearing game_loadable means the consumed save is no longer offered.
            RunersFile.LoadGame();
            Globals.game_loadable = false;
            RunersFile.DestroyGameSave();
            LoadingScreen.Load(ScreenManager, true, new GameScreen[] { new BackgroundScreen(), new PhysicsGameScreen() });
        }

        private void NewGameSelected(object sender, System.EventArgs e)
        {
            PopUpDialogScreen pop = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.YesNo, false, false,
                        "Starting a new game will erase any saved progress. Are you sure you want to continue?", "");
            // Only accepting opens the difficulty screen. Declining adds nothing here, so the
            // player stays on this menu.
            pop.OnAccept += delegate(Object s, System.EventArgs ev)
            {
                ScreenManager.AddScreen(new DifficultyScreen());
            };
            ScreenManager.AddScreen(pop);
        }




        #region Update and Draw
        /// <summary>
        /// This is called when the screen should draw itself.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // The resolution transformation matrix is applied, so the menu's fixed pixel
            // coordinates are mapped through it.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred,
                                   BlendState.AlphaBlend, SamplerState.LinearClamp,
                                   DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            menu.Draw();

            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            menu.Update(gameTime);
        }

        /// <summary>
        /// Handles input (move cursor, clicks), calling helper methods where appropriate
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            base.HandleInput(input, gameTime);
            menu.HandleInput(input);
            // The cancel input takes the same path as the Back item.
            if (input.IsMenuCancel())
            {
                OnScreenCancel(this, null);
            }
        }

        #endregion


        /// <summary>
        /// Entering and leaving need no extra work on this screen.
        /// </summary>
        public override void LeaveScreen()
        {
        }
        public override void EnterScreen()
        {
        }
    }
}
