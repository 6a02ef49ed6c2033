/*
 * Runs the main menu. The constructor and LoadContent optionally save the profile, load the menu
 * song and build a column of ten menu items, plus a "Change Profile" item to its left. HandleInput
 * feeds a separate spell-overview button and the menu, checks two debug keys, and otherwise defers
 * to the base screen. Each enabled item opens another screen through ScreenManager. EnterScreen
 * starts the looping song and asks once for consent to send anonymous statistics. Draw adds the
 * logo, profile name and three progress counters with bars.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using FarseerPhysics.DebugViews;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using System;
using Runers.Utilities;
using Runers.Objects;
using UberLibrary;

namespace Runers.ScreenSystem
{
    class MainMenuScreen : GameScreen
    {
        /// <summary>
        /// The clickable area at (20, 40), 220 by 24, covers the "spells discovered" line drawn in
        /// Draw, and opens SpellOverviewScreen.
        /// </summary>
        uber_Button spell_overview_button;
        uber_Menu menu;
        /// <summary>
        /// Set from the constructor argument. It is read only in LoadContent to decide whether to
        /// save when the menu appears.
        /// </summary>
        bool save_game_on_arrival = true;

        public MainMenuScreen(bool save_game = true)
        {
            HasCursor = true;
            save_game_on_arrival = save_game;
            // An index into SongLibrary.songs. LoadContent uses it for the song path and
            // EnterScreen for the volume.
            song_id = 1;
            Globals.current_level = -1;

            spell_overview_button = new uber_Button(20, 40, 220, 24, null, new EventHandler(SpellOverviewClicked));
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // Saving happens only if a profile filename is set, so with no profile loaded nothing
            // is written and no status text shows.
            if (save_game_on_arrival && Globals.game_filename != string.Empty)
            {
                RunersFile.SaveFile();
                SetGlobalStatusText("Game Saved!");
            }

            song = ScreenManager.Content.Load<Song>(SongLibrary.songs[song_id].path);

            menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight);
            menu.default_fade_time = 0.1f;
            List<uber_MenuItem> items = new List<uber_MenuItem>();
            // Item i of the column is 300 by 40 at x = virtual center minus 150 and y = 130 +
            // 40*i. For example, Exit (i = 9) sits at y = 490.
            int menu_width = 300;
            int menu_height = 40;
            int start = 130;
            uber_MenuItem temp;

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start, menu_width, menu_height, new EventHandler(SinglePlayerStarter)));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Adventure", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));
            uber_MenuItem first = temp;

            // Items built with a null handler are the ones drawn in gray, so they appear disabled:
            // Challenges, Unlockables, Achievements and Manual.
            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height, menu_width, menu_height, null));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Challenges", Color.Gray, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height * 2, menu_width, menu_height, new EventHandler(TutorialSelected)));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Tutorial", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height * 3, menu_width, menu_height, new EventHandler(RunedexStarter)));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Runedex", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height * 4, menu_width, menu_height, null));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Unlockables", Color.Gray, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height * 5, menu_width, menu_height, new EventHandler(StatisticsStarter)));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Statistics", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height * 6, menu_width, menu_height, null));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Achievements", Color.Gray, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height * 7, menu_width, menu_height, null));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Manual", Color.Gray, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height * 8, menu_width, menu_height, new EventHandler(OptionsSelected)));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Options", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            items.Add(temp = new uber_MenuItem((int)Resolution.GetVirtualCenter().X - menu_width / 2, start + menu_height * 9, menu_width, menu_height, new EventHandler(ExitSelected)));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Exit", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.8f, true));

            // Wrapping is applied to the ten column items only, before the profile item exists, so
            // up and down cycle within the column.
            uber_Menu.WrapItemNavigation(items);

            // The profile item at (50, 120), 100 by 30, is added to the menu before the column
            // items.
            menu.AddItem(temp = new uber_MenuItem(50, start - 10, 100, menu_height - 10, new EventHandler(FileSelectSelected)));
            temp.texts.Add(new uber_MenuItem.uber_menuItemText("Change Profile", Color.White, Vector2.Zero, Enums.HAlign.Center, 0.7f, true));

            // Pressing left from any column item goes to the profile item. Its right link always
            // returns to Adventure, not to the item the player came from.
            for (int i = 0; i < items.Count; i++)
            {
                items[i].item_nav_left = temp;
                menu.AddItem(items[i]);
            }
            temp.item_nav_right = first;

            // Covers the same rectangle as spell_overview_button, which HandleInput also checks,
            // so this item has no handler and a click there is handled by the button alone.
            menu.AddItem(temp = new uber_MenuItem(20, 40, 220, 24, null));

            // Adventure is selected when the menu opens.
            menu.SelectItem(first);
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // The button is checked before the menu handles the same input.
            spell_overview_button.check_click(input);
            menu.HandleInput(input);

            // Debug keys are read only when secret_debug_enabled is set. P takes priority over K.
            // On a frame where either one fires, base.HandleInput is skipped.
            if (Globals.secret_debug_enabled && input.IsNewKeyPress(Microsoft.Xna.Framework.Input.Keys.P))
            {
                StartPlaythroughTest(3, -1);
            }
            else if (Globals.secret_debug_enabled && input.IsNewKeyPress(Microsoft.Xna.Framework.Input.Keys.K))
            {
                // Runs room layout generation for the Cave tileset on a new PhysicsGameScreen that
                // is not added to ScreenManager.
                PhysicsGameScreen s = new PhysicsGameScreen();
                s.tileset = TilesetLibrary.GetSpecificTileset(Enums.Tilesets.Cave);

                Room r = new Room(0, s);
                r.GenerateRoomLayout();
            }
            else
            {
                base.HandleInput(input, gameTime);
            }
        }

        void SpellOverviewClicked(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new SpellOverviewScreen());
        }

        /// <summary>
        /// On the first play, first_time is cleared and saved before the dialog appears, so the
        /// prompt shows only once. Yes goes to TutorialSelected. No calls this method again, which
        /// now takes the normal branch because first_time is false.
        /// </summary>
        void SinglePlayerStarter(object sender, EventArgs e)
        {
            if (Globals.first_time == false)
            {
                // Game state is reset before a fresh player with id -1 is added. If a saved game
                // can be loaded, the next screen is ContinueSelectionScreen; otherwise it is
                // DifficultyScreen.
                RoomController.InitGame();
                Player player = new Player(-1);
                RoomController.players.Add(player);

                if (Globals.game_loadable)
                {
                    ScreenManager.AddScreen(new ContinueSelectionScreen());
                }
                else
                {
                    ScreenManager.AddScreen(new DifficultyScreen());
                }
            }
            else
            {
                Globals.first_time = false;
                RunersFile.SaveFile();
                PopUpDialogScreen dialog = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.YesNo, false, true, "This is your first time playing, would you like to play the tutorial first?", "");
                dialog.OnAccept += new EventHandler(TutorialSelected);
                dialog.OnCancel += new EventHandler(SinglePlayerStarter);
                ScreenManager.AddScreen(dialog);
            }
        }

        void ChallengesStarter(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new ChallengeSelectionScreen());
        }

        void AchievementsStarter(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new AchievementScreen());
        }

        void StatisticsStarter(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new StatisticsScreen());
        }

        void RunedexStarter(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new RunedexScreen());
        }

        void ManualSelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new ManualScreen());
        }

        /// <summary>
        /// Clears first_time as well when the tutorial is chosen straight from the menu, so the
        /// first-play prompt won't appear later.
        /// </summary>
        void TutorialSelected(object sender, EventArgs e)
        {
            if (Globals.first_time)
            {
                Globals.first_time = false;
                RunersFile.SaveFile();
            }

            RoomController.InitGame();
            Player player = new Player(-1);
            // The tutorial always uses race 0, with no race selection screen.
            player.player_race = RaceLibrary.SelectRace(0);
            RoomController.players.Add(player);

            // The tutorial is loaded through LoadingScreen together with a BackgroundScreen,
            // rather than added directly.
            LoadingScreen.Load(ScreenManager, true, "Loading tutorial...", new BackgroundScreen(), new TutorialScreen());
        }

        void OptionsSelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new OptionsMenuScreen());
        }

        void ExitSelected(object sender, EventArgs e)
        {
            // Ends the process at once with exit code 0, without going through ScreenManager.
            System.Environment.Exit(0);
        }

        void UnlockablesStarter(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new BossUnlockableScreen());
        }

        void FileSelectSelected(object sender, EventArgs e)
        {
            ScreenManager.AddScreen(new FileSelectionScreen());
        }

        // Draws the screen
        public override void Draw(GameTime gameTime)
        {
            // The base screen draws first. The batch uses Resolution's transform, so every
            // coordinate here is in virtual space, where x = 640 is the center and 1270 is near
            // the right edge.
            base.Draw(gameTime);

            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            menu.Draw();

            // The logo is drawn at scale 0.4 and centered on x = 640. For example, a logo 1000
            // pixels wide is 400 wide when drawn and starts at x = 440.
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_runers_logo, new Vector2(640f - ((float)DataLoader.UI_runers_logo.Width * 0.4f) / 2f, -20), null, Color.White, 0f, Vector2.Zero, 0.4f, SpriteEffects.None, 0f);

            uber_Misc.DrawStringCentered(ScreenManager.SpriteBatch, ScreenManager.Fonts.GenericFont, "Visit our website at www.studio.example", new Vector2(640f, 700f), Color.White);
            uber_Misc.DrawStringCentered(ScreenManager.SpriteBatch, ScreenManager.Fonts.GenericFont, "Send bugs to bugs@studio.example", new Vector2(640f, 680f), Color.White);

            // Each counter line is followed by a bar 190 wide and 2 high at y + 22, filled to
            // completed divided by total. For example, 12 of 48 spells gives a fill of 0.25.
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, "Current profile: " + Globals.game_filename, new Vector2(20, 20), Enums.HAlign.Left, Color.White, 0.5f);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, SpellBulletLibrary.CountCompleted() + " / " + SpellBulletLibrary.CountTotal() + " spells discovered", new Vector2(20, 40), Enums.HAlign.Left, Color.White, 0.5f);
            Globals.DrawBar(20, 62, 190, 2, (float)SpellBulletLibrary.CountCompleted() / (float)SpellBulletLibrary.CountTotal(), 0, null, DataLoader.UI_white_pixel, Color.Green, true, ScreenManager.SpriteBatch);
            // Challenge counts are requested with -1, the same argument used for both the text and
            // the bar.
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, ChallengeLibrary.CountCompleted(-1) + " / " + ChallengeLibrary.CountTotal(-1) + " challenges", new Vector2(20, 65), Enums.HAlign.Left, Color.White, 0.5f);
            Globals.DrawBar(20, 87, 190, 2, (float)ChallengeLibrary.CountCompleted(-1) / (float)ChallengeLibrary.CountTotal(-1), 0, null, DataLoader.UI_white_pixel, Color.Green, true, ScreenManager.SpriteBatch);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, AchievementLibrary.CountCompleted() + " / " + AchievementLibrary.CountTotal() + " achievements", new Vector2(20, 90), Enums.HAlign.Left, Color.White, 0.5f);
            Globals.DrawBar(20, 112, 190, 2, (float)AchievementLibrary.CountCompleted() / (float)AchievementLibrary.CountTotal(), 0, null, DataLoader.UI_white_pixel, Color.Green, true, ScreenManager.SpriteBatch);

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.GenericFont, "0.0.2.0", new Vector2(1270, 680), Enums.HAlign.Right, Color.White, 1f);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.GenericFont, "01/16/2014", new Vector2(1270, 700), Enums.HAlign.Right, Color.White, 1f);

            // PostDraw runs after this batch has ended.
            ScreenManager.SpriteBatch.End();

            PostDraw(gameTime);
        }

        // Updates the screen
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            // The menu updates after the base screen.
            menu.Update(gameTime);
        }

        public override void LeaveScreen()
        {
            // Music stops whenever the menu is left. EnterScreen starts it again on return.
            MediaPlayer.Stop();
        }

        public override void EnterScreen()
        {
            // Plays the song loaded in LoadContent, on repeat, at the volume stored for song_id.
            MediaPlayer.Play(song);
            MediaPlayer.IsRepeating = true;
            Globals.VolumeUpdate(SongLibrary.songs[song_id].volume, false);

            // Any stored value other than 0 or 1 counts as "not yet asked". Either answer stores 1
            // or 0 and writes config.ini, so the question does not return once the choice is
            // saved.
            if (Globals.send_anonymous_data != 0 && Globals.send_anonymous_data != 1)
            {
                PopUpDialogScreen dialog = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.YesNo, false, true, "Would you like to send anonymous player statistics to NORTATRA Games? This data may include difficulty, race, class, spells used, etc.", "");
                dialog.OnAccept += delegate(object sender, EventArgs e) { Globals.send_anonymous_data = 1; uber_Misc.saveConfig("Content/config.ini"); };
                dialog.OnCancel += delegate(object sender, EventArgs e) { Globals.send_anonymous_data = 0; uber_Misc.saveConfig("Content/config.ini"); };
                ScreenManager.AddScreen(dialog);
            }
        }
    }
}
