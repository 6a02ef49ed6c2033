/*
 * Shows a menu of ten difficulty levels in which menu index i stands for difficulty i + 1, and
 * items beyond Globals.difficulties_unlocked read "???". Choosing an unlocked item stores the
 * level in Globals.difficulty_level and pushes the character selection screen; choosing a locked
 * one does nothing. Draw adds a title and a panel tinted with the selected level's colour that
 * shows its name and tagline, or "???" and no tagline when locked. Cancel closes the screen, and a
 * debug key can start a playthrough test.
 */
#region using statements

using System;

using Runers;
using Runers.Utilities;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;

using UberLibrary;
#endregion

namespace Runers.ScreenSystem
{
    class DifficultyScreen : GameScreen
    {
        Texture2D difficulty_texture_bg;

        uber_Menu menu;

        public DifficultyScreen()
        {
            this.HasCursor = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            //::::DATA LOADING::::
            difficulty_texture_bg = ScreenManager.Content.Load<Texture2D>("UI/bar_texture");
            //::::DATA LOADING ENDING::::

            //MENU OPTIONS
            menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight);
            menu.default_fade_time        = 0.2f;

            Point diff_menu_item_size         = new Point(300, 35);
            // Centred on a 1280-wide layout: x is 640 - 150 = 490, the top is at y 100, and the
            // area is 300 wide and 35 × 10 = 350 tall, which fits all ten items.
            uber_MenuScroller menu_scroller = new uber_MenuScroller(menu, 1280 / 2 - diff_menu_item_size.X / 2, 100, diff_menu_item_size.X, diff_menu_item_size.Y * 10, 0, 10);
            
            // Each item is added and then labelled through GetLastItem, so each text line must
            // follow its own AddItem. Item k (counting from 0) shows its name only when
            // difficulties_unlocked is at least k + 1; with 3 unlocked, the first three names show
            // and the rest read "???".
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 1 ? "Donkey" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 2 ? "Wimpy" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 3 ? "Regular" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 4 ? "Regular+" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 5 ? "Intimidating" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 6 ? "Diamond" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 7 ? "Beach Vacation" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 8 ? "Nightmare" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 9 ? "Really Super Mega Hard" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            menu.AddItem(new uber_MenuItem(0, 0, diff_menu_item_size.X, diff_menu_item_size.Y, DifficultySelected));
            menu.GetLastItem().texts.Add(new uber_MenuItem.uber_menuItemText(Globals.difficulties_unlocked >= 10 ? "Apocalypse" : "???", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            // Every item is registered with the scroller once all ten exist.
            for (int i = 0; i < menu.items.Count; i++)
                menu_scroller.AddItem(menu.items[i]);

            // Navigation wrapping is set up after all items exist, and then the first item,
            // difficulty 1, is selected.
            uber_Menu.WrapItemNavigation(menu.items);
            menu.SelectFirstItem();
        }


        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            menu.HandleInput(input);

            // Only when Globals.secret_debug_enabled is set, P starts a playthrough test at the
            // highlighted level (index + 1) without checking whether it is unlocked; the -1 is
            // passed as given.
            if (Globals.secret_debug_enabled && input.IsNewKeyPress(Keys.P))
            {
                StartPlaythroughTest(menu.GetSelectedItemIndex() + 1, -1);
            }

            // Cancel exits whatever the menu state, and it is checked after the menu has handled
            // this frame's input.
            if (input.IsMenuCancel())
                ExitScreen();

            
        }

        void DifficultySelected(object sender, EventArgs e)
        {
            // This is the same unlock test the labels use: with 4 unlocked, index 3 (difficulty 4)
            // proceeds and index 4 (difficulty 5) is ignored.
            if (Globals.difficulties_unlocked >= menu.GetSelectedItemIndex() + 1)
            {
                Globals.difficulty_level = menu.GetSelectedItemIndex() + 1;
                // The new screen is added on top, and this screen does not exit here.
                ScreenManager.AddScreen(new CharacterSelectionScreen());
            }
        }
        

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            menu.Update(gameTime);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // One sprite batch with the resolution transform covers the title, menu, panel and
            // texts, and it is ended before PostDraw.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,
                        SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, "Select Difficulty", new Vector2(1280 / 2, 30), Enums.HAlign.Center, Color.Gold);

            menu.Draw();
            
            // The panel tint follows the selected level even when that level is locked; only the
            // texts below hide locked levels.
            ScreenManager.SpriteBatch.Draw(difficulty_texture_bg, new Rectangle(50, 480, 1180, 200), Globals.GetDifficultyColor(menu.GetSelectedItemIndex() + 1));
            uber_Misc.DrawRectangleTexture(ScreenManager.SpriteBatch, new Rectangle(50, 480, 1180, 200), DataLoader.UI_panel_border);

            // The name at y 500 and the tagline at y 600 fall inside the panel spanning y 480 to
            // 680, and a locked level shows "???" with an empty tagline.
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont,
               Globals.difficulties_unlocked >= menu.GetSelectedItemIndex() + 1 ? Globals.GetDifficultyName(menu.GetSelectedItemIndex() + 1) : "???", new Vector2(1280 / 2, 500),
                Runers.Utilities.Enums.HAlign.Center, Color.White, 2, 0);

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont,
                Globals.difficulties_unlocked >= menu.GetSelectedItemIndex() + 1 ? Globals.GetDifficultyTagline(menu.GetSelectedItemIndex() + 1) : "", new Vector2(1280 / 2, 600),
                Runers.Utilities.Enums.HAlign.Center, Color.White, 1, 0);
            
            ScreenManager.SpriteBatch.End();

            PostDraw(gameTime);
        }

        /// <summary>
        /// Entering and leaving need no work on this screen.
        /// </summary>
        public override void LeaveScreen()
        {
        }
        public override void EnterScreen()
        {
        }
    }
}
