/*
 * Profile picker that lists the save files found under saves, lets the player create, load or
 * delete one, and shows the loaded profile's progress. Highlighting a file loads it through
 * RunersFile, and picking it exits the screen once Globals.file_loaded is set. Picking Delete File
 * first switches later file picks to a confirm-and-delete path. Create File opens a typebox whose
 * Enter handling validates the name, writes a fresh save and rebuilds the list.
 * Globals.game_filename and Globals.file_loaded are the state shared with the rest of the game,
 * and BuildMenuList is rerun whenever the files on disk change.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

using Runers.Utilities;
using Runers.Objects;

namespace Runers.ScreenSystem
{
    class FileSelectionScreen : GameScreen
    {
        private string status_message = "";
        private string action_text = "";
        private Texture2D texture_parchment;

        /// <summary>
        /// Name entry box; while it is active, HandleInput skips the menu and sends input to it.
        /// </summary>
        private uber_Typebox typebox;

        /// <summary>
        /// Display names of the listed saves, with the folder and .rs extension removed, in the
        /// same order as the file items; used for duplicate-name checks.
        /// </summary>
        List<String> filenames;

        /// <summary>
        /// Delete mode: while true, picking a file asks for confirmation instead of loading it.
        /// </summary>
        private bool deleting = false;
        private string _menuTitle;

        private Texture2D _texScrollUp;
        private Texture2D _texScrollDown;
        private Texture2D _texScrollBar;

        private uber_Menu menu;
        private uber_MenuScroller scroller;
        private uber_MenuItem item_create;
        private uber_MenuItem item_delete;

        /// <summary>
        /// Handle of the delete sound registered in LoadContent; -1 until then.
        /// </summary>
        private int s_delete = -1;

        public FileSelectionScreen()
        {
            HasCursor = true;
            _menuTitle = "Select A Profile";
        }

        /// <summary>
        /// Rebuilds the whole menu from disk and replaces menu, scroller and filenames, so item
        /// references held from an earlier build are stale afterwards.
        /// </summary>
        private void BuildMenuList()
        {
            menu = new uber_Menu(this, ScreenManager.Fonts.MenuSpriteFont, DataLoader.UI_menu_highlight_rect);
            menu.default_fade_time = 0.2f;
            menu.AddItem(item_create = new uber_MenuItem(160, 110, 280, 40, new EventHandler(NewFileSelected)));
            item_create.texts.Add(new uber_MenuItem.uber_menuItemText("Create File", Constants.COLOR_PAPER_NORMAL, Vector2.Zero, Enums.HAlign.Center, 0.7f, false));
            menu.AddItem(item_delete = new uber_MenuItem(160, 150, 280, 40, new EventHandler(DeleteFileSelected)));
            item_delete.texts.Add(new uber_MenuItem.uber_menuItemText("Delete File", Constants.COLOR_PAPER_NORMAL, Vector2.Zero, Enums.HAlign.Center, 0.7f, false));
            scroller = new uber_MenuScroller(menu, 160, 260, 280, 320, 0, 8);
            menu.scrollers.Add(scroller);
            // These textures come from fields set in LoadContent, which is why LoadContent loads
            // them before it calls this method.
            scroller.texture_scroll_bar = _texScrollBar;
            scroller.texture_scroll_down = _texScrollDown;
            scroller.texture_scroll_up = _texScrollUp;
            filenames = new List<string>();
            // An IO failure is written to the console, and the menu keeps Create, Delete and
            // whichever files were added before the failure.
            try
            {
                if (!System.IO.Directory.Exists("saves"))
                    System.IO.Directory.CreateDirectory("saves");

                string[] files = System.IO.Directory.GetFiles("saves", "*.rs");

                for (int i = 0; i < files.Length; ++i)
                {
                    // GetFiles returns paths prefixed with the searched folder, so the first six
                    // characters (saves plus a separator) and the last three (.rs) are cut:
                    // saves/hero.rs becomes hero.
                    string str_filename = files[i].Substring(6);
                    filenames.Add(str_filename.Substring(0, str_filename.Length - 3));

                    // Items are 20 pixels narrower when there are more files than the 8 passed to
                    // the scroller; e.g. 9 files give items 260 wide.
                    uber_MenuItem item_file = new uber_MenuItem(0, 0, 280 - (files.Length > 8 ? 20 : 0), 40, new EventHandler(ExistingFileSelected));
                    item_file.texts.Add(new uber_MenuItem.uber_menuItemText(filenames[i], Constants.COLOR_PAPER_NORMAL, Vector2.Zero, Enums.HAlign.Center, 0.7f, false));
                    // Highlighting a file runs FileHighlighted, which loads it before the player
                    // confirms anything.
                    item_file.event_highlighted += new EventHandler(FileHighlighted);
                    // Each file item goes into both the menu and the scroller, so it can be
                    // navigated and scrolls with the list.
                    menu.AddItem(item_file);
                    scroller.AddItem(item_file);
                }

                menu.SelectFirstItem();
            }
            catch (Exception e) // Probably couldn't find the folder
            {
                Console.WriteLine(e.ToString());
            }
        }

        public override void LoadContent()
        {
            base.LoadContent();

            texture_parchment = ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");
            s_delete = RegisterSEMSoundEffect("sfx/menu/file_delete");

            _texScrollUp = ScreenManager.Content.Load<Texture2D>("UI/scroll_up");
            _texScrollDown = ScreenManager.Content.Load<Texture2D>("UI/scroll_down");
            _texScrollBar = ScreenManager.Content.Load<Texture2D>("UI/scroll_slider");

            // Starts hidden and inactive, and no key activates it; only NewFileSelected turns it
            // on.
            typebox = new uber_Typebox(710, 150, 280, 50);
            typebox.activates_on_key = Keys.None;
            typebox.font = ScreenManager.Fonts.MenuSpriteFont;
            typebox.text_color = Constants.COLOR_PAPER_NORMAL;
            typebox.active = false;
            typebox.hide_while_inactive = true;
            typebox.retain_focus_after_send = true;
            typebox.CalculateInternals();

            BuildMenuList();
        }

        private void NewFileSelected(object sender, System.EventArgs e)
        {
            // Leaves delete mode and clears Globals.file_loaded, which hides the stats panel in
            // Draw while a name is typed.
            deleting = false;

            // Change the status message
            status_message = "";

            // Change the action text
            typebox.active = true;
            action_text = "Name your file and hit " + uber_Misc.ColorText(Constants.COLOR_PAPER_HIGHLIGHT, "Enter");

            // Change the flags
            Globals.file_loaded = false;

            // Change the title
            status_message = "Create A Profile";
        }

        private void DeleteFileSelected(object sender, System.EventArgs e)
        {
            // Only enters delete mode; the actual deletion waits for a file pick and the popup's
            // accept.
            deleting = true;
            _menuTitle = "Select a file to delete";

            Globals.file_loaded = false;

            status_message = "Delete A Profile";
        }

        private void DeleteFileConfirmed(object sender, System.EventArgs e)
        {
            // ExistingFileSelected stored the name to delete in Globals.game_filename before it
            // opened the popup.
            string delete_name = Globals.game_filename;

            // Each delete has its own try, so a missing data .px file does not stop the .rs save
            // from being removed, and all failures are ignored.
            try
            {
                System.IO.File.Delete("data/" + delete_name + ".px");
            }
            catch (Exception) { }

            try
            {
                System.IO.File.Delete("saves/" + delete_name + ".rs");
            }
            catch (Exception) { }

            if (Globals.game_filename.Equals(delete_name, StringComparison.CurrentCulture))
            {
                Globals.game_filename = "";
            }

            Globals.file_loaded = false;
            // The index is read from the old scroller before BuildMenuList replaces it, then
            // clamped into the new list: deleting the last of three files at index 2 leaves two
            // items, so index 1 is selected.
            int selected_before_deleted = scroller.GetSelectedItemIndex();

            BuildMenuList();
            if (scroller.items.Count > 0)
            {
                selected_before_deleted = Math.Max(0, Math.Min(selected_before_deleted, scroller.items.Count - 1));
                menu.SelectItem(scroller.items[selected_before_deleted]);

                uber_MenuItem highlighted = scroller.GetSelectedItem();
                // The neighbour that is now selected gets loaded right away, as highlighting it
                // would do.
                if (highlighted != null)
                {
                    RunersFile.LoadFile(highlighted.texts[0].text);
                }
            }
            else
            {
                // With no files left, the selection falls back to the Delete File item.
                menu.SelectItem(item_delete);
            }

            status_message = "";
            deleting = false;
            _menuTitle = "Select A Profile";

            PlaySEMSoundEffect(Vector2.Zero, s_delete, 0.1f, 1);
        }

        private void ExistingFileSelected(object sender, System.EventArgs e)
        {
            // In delete mode the picked name becomes game_filename, and DeleteFileConfirmed runs
            // only if the Yes/No popup is accepted.
            if (deleting)
            {
                Globals.game_filename = ((sender as uber_MenuItem).texts[0].text);
                PopUpDialogScreen pop = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.YesNo, false, true, "Are you sure you want to delete the file", uber_Misc.ColorText(Color.Yellow, Globals.game_filename));
                pop.OnAccept += new EventHandler(DeleteFileConfirmed);
                ScreenManager.AddScreen(pop);
            }
            else
            {
                // Outside delete mode a pick does nothing unless Globals.file_loaded is set.
                if (Globals.file_loaded)
                {
                    BossUnlockableLibrary.SetGlobalsBasedOnActive();

                    // One particular filename, compared case-insensitively, plays two extra sounds
                    // before the screen closes.
                    if (Globals.game_filename.Equals("Richter", StringComparison.CurrentCultureIgnoreCase))
                    {
                        ScreenManager.Content.Load<SoundEffect>("EasterEggs/whipcrack").Play();
                        ScreenManager.Content.Load<SoundEffect>("EasterEggs/richter").Play();
                    }
                    ExitScreen();
                }
            }
        }


        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // The title, panels, stats, status text and menu share this one batch under the
            // virtual-resolution transform; the typebox is drawn after End.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, _menuTitle, new Vector2(Resolution.GetVirtualCenter().X, 10), Enums.HAlign.Center, Color.Gold, 1.0f, true);

            ScreenManager.SpriteBatch.Draw(texture_parchment, new Rectangle(150, 100, 300, 100), new Color(200, 200, 200));
            ScreenManager.SpriteBatch.Draw(texture_parchment, new Rectangle(150, 250, 300, 350), new Color(200, 200, 200));

            ScreenManager.SpriteBatch.Draw(texture_parchment, new Rectangle(600, 100, 500, 500), new Color(200, 200, 200));

            // If any file is loaded then show all the file data in the panel
            if (Globals.file_loaded)
            {
                // Name
                uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, Globals.game_filename, new Vector2(850, 150), Enums.HAlign.Center, Constants.COLOR_PAPER_NORMAL, 2.0f, false);

                // Spells
                uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, SpellBulletLibrary.CountCompleted().ToString() + " / " + SpellBulletLibrary.CountTotal().ToString() + " spells discovered", new Vector2(660, 250), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL, 1.0f, false);
                // Each bar's fill is completed divided by total in float arithmetic, e.g. 12 of 48
                // fills a quarter; a total of zero does not throw but gives a non-finite ratio.
                Globals.DrawBar(660, 295, 380, 5, (float)SpellBulletLibrary.CountCompleted() / (float)SpellBulletLibrary.CountTotal(), 0, null, DataLoader.UI_white_pixel, Color.Green, true, ScreenManager.SpriteBatch);

                uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, ChallengeLibrary.CountCompleted(-1).ToString() + " / " + ChallengeLibrary.CountTotal(-1).ToString() + " challenges", new Vector2(660, 300), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL, 1.0f, false);
                Globals.DrawBar(660, 345, 380, 5, (float)ChallengeLibrary.CountCompleted(-1) / (float)ChallengeLibrary.CountTotal(-1), 0, null, DataLoader.UI_white_pixel, Color.Green, true, ScreenManager.SpriteBatch);

                uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, AchievementLibrary.CountCompleted().ToString() + " / " + AchievementLibrary.CountTotal().ToString() + " achievements", new Vector2(660, 350), Enums.HAlign.Left, Constants.COLOR_PAPER_NORMAL, 1.0f, false);
                Globals.DrawBar(660, 395, 380, 5, (float)AchievementLibrary.CountCompleted() / (float)AchievementLibrary.CountTotal(), 0, null, DataLoader.UI_white_pixel, Color.Green, true, ScreenManager.SpriteBatch);

            }

            if (action_text != "")
                uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, action_text, new Vector2(850, 320), Enums.HAlign.Center, Constants.COLOR_PAPER_NORMAL, 1.0f, 0.0f, false);

            if (status_message != "")
            {
                uber_Misc.DrawTextFast(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, status_message, new Vector2(850, 500), Enums.HAlign.Center, Constants.COLOR_PAPER_NORMAL, 1.0f, false);
            }

            menu.Draw();

            ScreenManager.SpriteBatch.End();

            typebox.Draw(ScreenManager.SpriteBatch, gameTime);

            PostDraw(gameTime);
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            menu.Update(gameTime);
        }

        private void FileHighlighted(object sender, System.EventArgs ea)
        {
            uber_MenuItem item = (sender as uber_MenuItem);

            if (RunersFile.LoadFile(item.texts[0].text))
            {
                status_message = "";
            }
            else
            {
                status_message = "Failed to load file " + item.texts[0].text;
            }
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // Escape backs out of typing or delete mode and returns at once, so the same press is
            // not also handled as a menu cancel.
            if (input.IsNewKeyPress(Keys.Escape))
            {
                if (deleting || typebox.active)
                {
                    typebox.active = false;
                    typebox.text = "";
                    deleting = false;
                    _menuTitle = "Select A Profile";
                    status_message = "";
                    action_text = "";
                    return;
                }
            }

            if (!typebox.active)
            {
                base.HandleInput(input, gameTime);

                if (input.IsMenuCancel())
                    MenuCancel();
                // first do the menu input, no typebox (stop right after)
                menu.HandleInput(input);

                // If this menu input has just picked Create File, the method stops, so the same
                // key press is not also fed to the newly activated typebox.
                if (typebox.active) return;
            }


            // deleting
            if (deleting)
            {
                // Delete mode rewrites its status text every frame and overwrites any other
                // message.
                status_message = "Delete A Profile";
            }

            typebox.HandleInput(input, gameTime);
            // On Enter with a nonempty name, the name is rejected if it matches an existing save
            // ignoring case or contains any character that is invalid in a file name; a rejected
            // name keeps the typebox open with its text.
            if (typebox.active && input.IsNewKeyPress(Keys.Enter) && typebox.text != "" && typebox.text != string.Empty)
            {
                // Check if file exists
                if (filenames.Exists(s => s.Equals(typebox.text, StringComparison.OrdinalIgnoreCase)))
                {
                    status_message = "Filename in use, try again";
                    return;
                }
                // Check if file has any bad characters in it
                else if (Array.Exists(typebox.text.ToCharArray(), c => Array.Exists(System.IO.Path.GetInvalidFileNameChars(), cc => c == cc)))
                {
                    status_message = "Invalid character, try again";
                    return;
                }

                // The new profile is marked loaded, initialised and written before the list is
                // rebuilt, so BuildMenuList finds its .rs file and the new item can be selected by
                // name.
                Globals.game_filename = typebox.text;
                Globals.file_loaded = true;
                RunersFile.NewGameFile();
                RunersFile.SaveFile();

                BuildMenuList();
                menu.SelectItem(menu.items.Find(me => (me.texts.Count > 0 && me.texts[0].text == Globals.game_filename)));
                status_message = "";
                action_text = "";
                typebox.text = "";
                typebox.active = false;

                // With the debug flag set, one particular name unlocks every challenge, spell and
                // boss unlockable and sets difficulties_unlocked to 10, then saves again so the
                // unlocks persist.
                if (Globals.secret_debug_enabled && Globals.game_filename.Equals("richter", StringComparison.CurrentCultureIgnoreCase))
                {
                    foreach (Challenge challenge in ChallengeLibrary.challenges)
                    {
                        if (challenge != null)
                            challenge.progress = Progress.Unlocked;
                    }

                    foreach (SpellData sd in MasterSpellObject.master_spell_list)
                    {
                        if (sd != null)
                            sd.discovered = true;
                    }

                    Globals.difficulties_unlocked = 10;

                    foreach (BossUnlockable unlockable in BossUnlockableLibrary.boss_unlockables)
                    {
                        if (unlockable != null)
                            unlockable.progress = Progress.Unlocked;
                    }
                                        
                    RunersFile.SaveFile();
                }
            }
        }

        public override void LeaveScreen()
        {
            // Leaving the screen writes the config file.
            uber_Misc.saveConfig("Content/config.ini");
        }

        public override void EnterScreen()
        {
        }

        public void MenuCancel()
        {
            // Cancel closes the screen only while a filename is set; an empty
            // Globals.game_filename keeps the player here.
            if (Globals.game_filename != string.Empty)
                ExitScreen();
        }
    }
}
