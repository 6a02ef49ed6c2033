/*
 * Shows a parchment menu of tutorials and starts the chosen one. LoadContent builds one menu item
 * per tutorial and adds a check mark when the matching tutorials_completed flag is set. The first
 * five items call a handler that resets game state through Preselect and then hands a background
 * screen plus a TutorialScreen to LoadingScreen. The last two items are gray and have no handler.
 * Update and HandleInput forward to the menu, and the cancel input closes the screen.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;
using Runers.Objects;
using FarseerPhysics.Dynamics;

namespace Runers.ScreenSystem {
    class TutorialSelectionScreen : GameScreen {
        /// <summary>
        /// Created in LoadContent; Draw, Update and HandleInput all use it, so LoadContent must run
        /// first.
        /// </summary>
        private uber_Menu menu;
        private Texture2D texture_complete, texture_parchment;

        public TutorialSelectionScreen() {
            HasCursor = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            // Load texture and menu
            texture_complete = ScreenManager.Content.Load<Texture2D>("UI/Challenge/challenge_check");
            texture_parchment = ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");
            menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight_rect);
            menu.default_fade_time = 0.2f;
            // Items are 400 by 40 at x 440 and step down 40 units each, from y 200 to y 440, so
            // none overlap.
            uber_MenuItem controls = new uber_MenuItem(440, 200, 400, 40, new EventHandler(SelectControlsUI));
            controls.texts.Add(new uber_MenuItem.uber_menuItemText(TutorialGameOverlayScreen.GetTutorialName(TutorialID.ControlsUI), Color.Black, new Vector2(-150, 0), HAlign.Left, 0.8f, false));
            // tutorials_completed is indexed by menu order: 0 controls, 1 enemies, 2 basic spells,
            // 3 advanced spells, 4 rooms. The check texture sits at offset -180, left of the text
            // at -150.
            if (Globals.tutorials_completed[0]) controls.textures.Add(new uber_MenuItem.uber_menuItemTexture(texture_complete, new Vector2(-180, 0), 1f));
            menu.AddItem(controls);            
            uber_MenuItem enemies = new uber_MenuItem(440, 240, 400, 40, new EventHandler(SelectEnemies));
            enemies.texts.Add(new uber_MenuItem.uber_menuItemText(TutorialGameOverlayScreen.GetTutorialName(TutorialID.EnemiesObjectsItems), Color.Black, new Vector2(-150, 0), HAlign.Left, 0.8f, false));
            if (Globals.tutorials_completed[1]) enemies.textures.Add(new uber_MenuItem.uber_menuItemTexture(texture_complete, new Vector2(-180, 0), 1f));
            menu.AddItem(enemies);
            uber_MenuItem spells = new uber_MenuItem(440, 280, 400, 40, new EventHandler(SelectBasicSpells));
            spells.texts.Add(new uber_MenuItem.uber_menuItemText(TutorialGameOverlayScreen.GetTutorialName(TutorialID.BasicSpells), Color.Black, new Vector2(-150, 0), HAlign.Left, 0.8f, false));
            if (Globals.tutorials_completed[2]) spells.textures.Add(new uber_MenuItem.uber_menuItemTexture(texture_complete, new Vector2(-180, 0), 1f));
            menu.AddItem(spells);
            uber_MenuItem spells2 = new uber_MenuItem(440, 320, 400, 40, new EventHandler(SelectAdvancedSpells));
            spells2.texts.Add(new uber_MenuItem.uber_menuItemText(TutorialGameOverlayScreen.GetTutorialName(TutorialID.AdvancedSpells), Color.Black, new Vector2(-150, 0), HAlign.Left, 0.8f, false));
            if (Globals.tutorials_completed[3]) spells2.textures.Add(new uber_MenuItem.uber_menuItemTexture(texture_complete, new Vector2(-180, 0), 1f));
            menu.AddItem(spells2);
            uber_MenuItem rooms = new uber_MenuItem(440, 360, 400, 40, new EventHandler(SelectRooms));
            rooms.texts.Add(new uber_MenuItem.uber_menuItemText(TutorialGameOverlayScreen.GetTutorialName(TutorialID.Rooms), Color.Black, new Vector2(-150, 0), HAlign.Left, 0.8f, false));
            if (Globals.tutorials_completed[4]) rooms.textures.Add(new uber_MenuItem.uber_menuItemTexture(texture_complete, new Vector2(-180, 0), 1f));
            menu.AddItem(rooms); 
            // A null handler and gray text mark an entry that cannot be started; it also gets no
            // completion check.
            uber_MenuItem character = new uber_MenuItem(440, 400, 400, 40, null);
            character.texts.Add(new uber_MenuItem.uber_menuItemText(TutorialGameOverlayScreen.GetTutorialName(TutorialID.CharacterImprovement), Color.Gray, new Vector2(-150, 0), HAlign.Left, 0.8f, false));            
            menu.AddItem(character); 
            uber_MenuItem mech = new uber_MenuItem(440, 440, 400, 40, null);
            mech.texts.Add(new uber_MenuItem.uber_menuItemText(TutorialGameOverlayScreen.GetTutorialName(TutorialID.AdvancedMechanics), Color.Gray, new Vector2(-150, 0), HAlign.Left, 0.8f, false));
            menu.AddItem(mech); 
            // Navigation wraps past the last and first items, and the first item is selected so
            // keyboard or gamepad input has a starting point.
            menu.WrapItemNavigation();
            menu.SelectFirstItem();
        }
        /// <summary>
        /// Shared by every tutorial handler. The first run clears first_time and saves it once;
        /// then the game is initialised and a single player with race 0 is added. The player is
        /// added after InitGame, and tutorial overlays read it through RoomController.players[0].
        /// </summary>
        private void Preselect() {
            if (Globals.first_time) {
                Globals.first_time = false;
                RunersFile.SaveFile();
            }
            RoomController.InitGame();
            Player p = new Player(-1);
            p.player_race = RaceLibrary.SelectRace(0);
            RoomController.players.Add(p);
        }
        private void SelectControlsUI(object sender, EventArgs e) {
            Preselect();
            // The array order puts the background screen first and the tutorial screen second;
            // each handler differs only in the TutorialID it passes.
            LoadingScreen.Load(ScreenManager, true, "Loading tutorial...",
                new GameScreen[] { new BackgroundScreen(), new TutorialScreen(TutorialID.ControlsUI) }
            );
        }
        private void SelectEnemies(object sender, EventArgs e) {
            Preselect();
            LoadingScreen.Load(ScreenManager, true, "Loading tutorial...",
                new GameScreen[] { new BackgroundScreen(), new TutorialScreen(TutorialID.EnemiesObjectsItems) }
            );
        }
        private void SelectBasicSpells(object sender, EventArgs e) {
            Preselect();
            LoadingScreen.Load(ScreenManager, true, "Loading tutorial...",
                new GameScreen[] { new BackgroundScreen(), new TutorialScreen(TutorialID.BasicSpells) }
            );
        }
        private void SelectAdvancedSpells(object sender, EventArgs e) {
            Preselect();
            LoadingScreen.Load(ScreenManager, true, "Loading tutorial...",
                new GameScreen[] { new BackgroundScreen(), new TutorialScreen(TutorialID.AdvancedSpells) }
            );
        }
        private void SelectRooms(object sender, EventArgs e) {
            Preselect();
            LoadingScreen.Load(ScreenManager, true, "Loading tutorial...",
                new GameScreen[] { new BackgroundScreen(), new TutorialScreen(TutorialID.Rooms) }
            );
        }
        public override void Draw(GameTime gameTime) {
            base.Draw(gameTime);
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            // The parchment spans x 420 to 860 and y 120 to 510, which frames the title and all
            // seven items. The 200 gray tint darkens it slightly.
            ScreenManager.SpriteBatch.Draw(texture_parchment, new Rectangle(420, 120, 440, 390), new Color(200, 200, 200));
            // The title is centered on the virtual screen's horizontal center at y 140, above the
            // first item at y 200.
            uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, "Tutorials",
                new Vector2(Resolution.GetVirtualCenter().X, 140), HAlign.Center, Color.Black, 1f, false);
            menu.Draw();
            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen) {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
            menu.Update(gameTime);
        }

        public override void HandleInput(InputHelper input, GameTime gameTime) {
            base.HandleInput(input, gameTime);
            menu.HandleInput(input);

            // Cancel is checked after the menu has handled input, and it leaves through
            // OnScreenCancel.
            if (input.IsMenuCancel())
                OnScreenCancel(this, null);
        }
        /// <summary>
        /// Both enter and leave hooks are left empty, so switching screens does nothing extra here.
        /// </summary>
        public override void LeaveScreen() { }
        public override void EnterScreen() { }
    }
}
