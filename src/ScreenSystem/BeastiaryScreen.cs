/*
 * Bestiary screen with a scrollable grid of enemy entries on the left and a detail panel for the
 * highlighted one on the right. LoadContent loads the textures, builds the grid from
 * BeastiaryLibrary's entries and counts discovered and total entries. Highlighting a grid item
 * replaces current_enemy through EnemyHighlighted. Draw renders that entry's details, or "???"
 * while undiscovered, plus a discovered counter and a progress bar. Input reaches the menu first,
 * and cancel closes the screen.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Runers.Framework;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;

namespace Runers.ScreenSystem
{
    public class BeastiaryScreen : GameScreen
    {
        /// <summary>
        /// This is the entry shown in the detail panel. It is set from the first grid item in
        /// LoadContent and replaced on each highlight. Draw dereferences it directly, so it must be
        /// set before the first draw.
        /// </summary>
        BeastiaryEntry current_enemy;

        private Texture2D _demo_border;
        Texture2D texture_parchment;
        Texture2D _texScrollUp;
        Texture2D _texScrollDown;
        Texture2D _texScrollBar;
        private Texture2D beastiary_boss_border;

        /// <summary>
        /// These are the counts of discovered entries and of all non-null entries, taken once in
        /// LoadContent for the counter and the bar.
        /// </summary>
        short discovered_enemies;
        short total_enemies;

        uber_Menu menu;

        public BeastiaryScreen()
        {
            this.HasCursor = true;
        }

        private void ChallengeScreenBack(object sender, EventArgs e)
        {
            ExitScreen();
        }

        public override void LoadContent()
        {
            base.LoadContent();

            texture_parchment = this.ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");
            _texScrollUp = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_up");
            _texScrollDown = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_down");
            _texScrollBar = this.ScreenManager.Content.Load<Texture2D>("UI/scroll_slider");
            beastiary_boss_border = this.ScreenManager.Content.Load<Texture2D>("UI/beastiary_boss_border");
            _demo_border = this.ScreenManager.Content.Load<Texture2D>("UI/demo_panel");

            // LoadMenu uses the textures loaded above, so it has to run after them.
            LoadMenu();

            // The first grid item must exist here, which needs at least one non-null entry in the
            // library.
            current_enemy = (BeastiaryEntry)menu.scrollers[0].items[0].user_data;
            // Both counts skip null slots just as LoadMenu does, so total_enemies equals the
            // number of grid cells.
            discovered_enemies = (short)BeastiaryLibrary.beastiary_entries.FindAll(be => (be != null && be.status == Enums.BeastiaryStatus.Discovered)).Count;
            total_enemies = (short)BeastiaryLibrary.beastiary_entries.FindAll(be => (be != null)).Count;
        }

        private void LoadMenu()
        {
            menu = new uber_Menu(this, this.ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight_rect);
            menu.default_fade_time = 0.2f;

            // The grid area, 500x480 at (100, 180), lies inside the left parchment that Draw
            // places at (50, 150) with size 600x540.
            Rectangle border_location = new Rectangle(100, 180, 500, 480);
            menu.scrollers.Add(new uber_MenuGridScroller(menu, border_location.X, border_location.Y, border_location.Width, border_location.Height, 0, 6, 6));
            menu.scrollers[0].texture_scroll_bar = _texScrollBar;
            menu.scrollers[0].texture_scroll_down = _texScrollDown;
            menu.scrollers[0].texture_scroll_up = _texScrollUp;

            uber_MenuItem temp;
            // Every entry gets an 80x80 cell.
            Rectangle boss_item_size = new Rectangle(0, 0, 80, 80);
            for (int i = 0; i < BeastiaryLibrary.beastiary_entries.Count; i++)
            {
                BeastiaryEntry be = BeastiaryLibrary.beastiary_entries[i];
                // Null library slots get no cell.
                if (be == null)
                    continue;

                temp = new uber_MenuItem(0, 0, boss_item_size.Width, boss_item_size.Height);
                // A discovered entry shows a boss border when it is a boss, then its texture, or
                // its name at half scale when it has no texture. An undiscovered entry shows only
                // "?".
                if (be.status == Enums.BeastiaryStatus.Discovered)
                {
                    if (be.is_boss)
                    {
                        temp.textures.Add(new uber_MenuItem.uber_menuItemTexture(beastiary_boss_border, Vector2.Zero, 1.0f));
                    }
                    if (be.texture != null)
                    {
                        temp.textures.Add(new uber_MenuItem.uber_menuItemTexture(be.texture, Vector2.Zero, be.texture_scale, be.frame_rectangle));
                    }
                    else
                    {
                        temp.texts.Add(new uber_MenuItem.uber_menuItemText(be.name, Constants.COLOR_PAPER_NORMAL, new Vector2(0f, 0f), Enums.HAlign.Center, 0.5f));
                    }
                }
                else
                {
                    temp.texts.Add(new uber_MenuItem.uber_menuItemText("?", Constants.COLOR_PAPER_NORMAL, new Vector2(0f, 0f), Enums.HAlign.Center));
                }
                // The entry rides on the item so EnemyHighlighted and LoadContent can read it
                // back.
                temp.user_data = be;
                temp.event_highlighted += EnemyHighlighted;
                menu.AddItem(temp);
                // Each item is registered with both the menu and its grid scroller.
                menu.scrollers[0].AddItem(temp);
            }
            // The cells are laid out only after every item has been added.
            menu.scrollers[0].WrapItems();
        }

        private void EnemyHighlighted(object sender, EventArgs ea)
        {
            // Senders that are not menu items leave the selection unchanged.
            uber_MenuItem temp = sender as uber_MenuItem;
            if (temp != null)
            {
                current_enemy = temp.user_data as BeastiaryEntry;
            }
        }

        public override void LeaveScreen()
        {
        }

        public override void EnterScreen()
        {
        }

        /// <summary>
        /// Closes the screen the same way as the cancel input in HandleInput.
        /// </summary>
        public void MenuCancel()
        {
            ExitScreen();
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // The menu gets the input before the cancel check, so it still sees a cancel press in
            // the frame the screen exits.
            menu.HandleInput(input);
            if (input.IsMenuCancel())
            {
                ExitScreen();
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
            // Everything is drawn in virtual-resolution coordinates through the resolution
            // transform. Deferred mode draws in call order, so later calls land on top.
            this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default,
                RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            // Title
            uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, GameText.BeastiaryScreenTitle,
                new Vector2(Resolution.GetVirtualCenter().X, 10), Enums.HAlign.Center, Color.Gold, 1.0f, true);

            // The left panel sits behind the grid. The right panel spans x 700 to 1240, so its
            // centre is x 970, the x used for the centred detail text.
            this.ScreenManager.SpriteBatch.Draw(this.texture_parchment, new Rectangle(50, 150, 600, 540), new Color(200, 200, 200));
            this.ScreenManager.SpriteBatch.Draw(this.texture_parchment, new Rectangle(700, 150, 540, 340), new Color(200, 200, 200));

            // An undiscovered entry shows only "???" in the title spot.
            if (current_enemy.status == Enums.BeastiaryStatus.Discovered)
            {
                uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringTextBig, current_enemy.name,
                    new Vector2(970, 170), Enums.HAlign.Center, Constants.COLOR_PAPER_HIGHLIGHT, 0.8f);

                // Without a subname, the type name moves up to y 210, the spot the subname would
                // use.
                if (!current_enemy.subname.Equals(""))
                {
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText, current_enemy.subname,
                        new Vector2(970, 210), Enums.HAlign.Center, Constants.COLOR_PAPER_HIGHLIGHT);
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText, Globals.GetEnemyTypeName(current_enemy.type),
                        new Vector2(970, 230), Enums.HAlign.Center, Constants.COLOR_PAPER_HIGHLIGHT);
                }
                else
                {
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText, Globals.GetEnemyTypeName(current_enemy.type),
                        new Vector2(970, 210), Enums.HAlign.Center, Constants.COLOR_PAPER_HIGHLIGHT);
                }

                uber_Misc.DrawTextInABox(this.ScreenManager.Fonts.StringText, 400, new Vector2(970, 260), this.ScreenManager,
                    Constants.COLOR_PAPER_NORMAL, Enums.HAlign.Center, current_enemy.description);

                // English labels start at x 920 and 940. Other languages start them 20 pixels
                // further left, while the values stay at x 980.
                if (Globals.language == "English")
                {
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText, GameText.StringHealth + ":",
                       new Vector2(920, 420), Enums.HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);

                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText,
                        current_enemy.hp.ToString(), new Vector2(980, 420), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL);

                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText, GameText.StringXP + ":",
                      new Vector2(940, 440), Enums.HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);

                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText,
                        current_enemy.xp.ToString(), new Vector2(980, 440), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL);
                }
                else
                {
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText, GameText.StringHealth + ":",
                        new Vector2(900, 420), Enums.HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText,
                        current_enemy.hp.ToString(), new Vector2(980, 420), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL);

                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText, GameText.StringXP + ":",
                        new Vector2(920, 440), Enums.HAlign.Left, Constants.COLOR_PAPER_HIGHLIGHT);
                    uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringText,
                        current_enemy.xp.ToString(), new Vector2(980, 440), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL);
                }
            }
            else
            {
                uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.MenuSpriteFont, "???",
                       new Vector2(970, 170), Enums.HAlign.Center, Constants.COLOR_PAPER_HIGHLIGHT);
            }

            // The counter reads discovered over total, for example "12 / 40".
            uber_Misc.DrawTextFast(this.ScreenManager.SpriteBatch, this.ScreenManager.Fonts.StringTextBig, discovered_enemies.ToString() + " / " + total_enemies.ToString(),
                 new Vector2(350, 90), Enums.HAlign.Center, Color.White, 0.6f);
            // Both counts are cast to float so the division yields a fraction instead of integer
            // division; 12 of 40 gives 0.3.
            Globals.DrawBar(50, 130, 600, 6, (float)discovered_enemies / (float)total_enemies, 0, null, DataLoader.UI_white_pixel, Color.Green, true, this.ScreenManager.SpriteBatch);

            // The menu is drawn last in the same batch, so its cells appear over the parchment.
            menu.Draw();
            this.ScreenManager.SpriteBatch.End();
        }
    }
}
