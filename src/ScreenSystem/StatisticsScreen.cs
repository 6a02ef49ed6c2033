/*
 * Shows the player's saved statistics as a menu screen with three tabs: all-time totals, records,
 * and a history of past runs picked from a scrolling list. LoadContent reads everything once
 * through PlayerStats.LoadStatisticsFile, sorts the history newest first and builds one scroller
 * entry per run, in that order. Menu highlight handlers set the shared tab and hidx fields. Draw
 * and the clipboard export both read those fields to choose which PlayerStats to show. When no
 * history exists, Draw shows only a hint message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// A MenuScreen whose content is built in LoadContent; Draw and the export read data loaded
    /// there, so LoadContent must run first.
    /// </summary>
    class StatisticsScreen : MenuScreen
    {
        /// <summary>
        /// Which PlayerStats set is shown. Alltime is the first member, so a new screen's tab field
        /// starts on Alltime before any handler runs.
        /// </summary>
        enum StatTab
        {
            Alltime,
            Records,
            History
        }

        /// <summary>
        /// Owns every item on this screen, the tab buttons and the history entries alike, and
        /// drives their input, update and drawing.
        /// </summary>
        uber_Menu menu;

        uber_MenuItem item_alltime;
        uber_MenuItem item_records;
        uber_MenuItem item_history;
        uber_MenuItem item_export;

        /// <summary>
        /// Scrolling list of history entries. It is active only while the History tab is chosen,
        /// and its item order matches the order of the history list.
        /// </summary>
        uber_MenuScroller history_scroller;

        PlayerStats alltime;
        PlayerStats records;
        /// <summary>
        /// Past runs, sorted newest first in LoadContent; hidx indexes into this list.
        /// </summary>
        List<PlayerStats> history;

        StatTab tab;
        /// <summary>
        /// Index of the highlighted history entry. It is reset to 0 when the History tab is chosen,
        /// so it points at the newest run until another entry is highlighted.
        /// </summary>
        int hidx;

        /// <summary>
        /// Set when the loaded history is empty; Draw then shows only a message. The all-time and
        /// record sets can hold data and still not be shown.
        /// </summary>
        bool nostats;

        /// <summary>
        /// Background texture, drawn once behind the stat columns and once more behind the history
        /// list.
        /// </summary>
        Texture2D parchment;

        /// <summary>
        /// The title names the current game file through Globals.game_filename, as the export
        /// header and the empty-stats message also do.
        /// </summary>
        public StatisticsScreen()
            : base("Statistics for " + Globals.game_filename, false)
        {
            this.HasCursor = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // Loaded through ScreenManager.Content, so ScreenManager must already be set when
            // LoadContent runs.
            parchment = ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");

            // Init the menu
            menu = new uber_Menu(this,
                ScreenManager.Fonts.MenuSpriteFont,
                DataLoader.UI_menu_highlight_rect);
            menu.default_fade_time = 0.2f;

            // The list is 400 wide and centred on the virtual screen, from x = VWidth/2 - 200,
            // with its top at y = 160. Draw places a 440-wide parchment 20 pixels outside it on
            // each side.
            history_scroller = new uber_MenuScroller(menu, Resolution.VWidth / 2 - 200, 160, 400, 180, 0, 6);
            menu.scrollers.Add(history_scroller);

            // The three tab buttons sit 200 pixels apart, at x = 365, 565 and 765. Each handler is
            // attached to event_highlighted, so the tab changes as soon as the selection moves
            // onto a button.
            menu.AddItem(item_alltime = new uber_MenuItem(365, 100, 150, 50, null));
            item_alltime.texts.Add(new uber_MenuItem.uber_menuItemText("All Time", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));
            item_alltime.event_highlighted += new EventHandler(AlltimeClicked);
            
            menu.AddItem(item_records = new uber_MenuItem(565, 100, 150, 50, null));
            item_records.texts.Add(new uber_MenuItem.uber_menuItemText("Records", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));
            item_records.event_highlighted += new EventHandler(RecordsClicked);

            menu.AddItem(item_history = new uber_MenuItem(765, 100, 150, 50, null));
            item_history.texts.Add(new uber_MenuItem.uber_menuItemText("History", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));
            item_history.event_highlighted += new EventHandler(HistoryClicked);

            // The export button gets its handler through the constructor, not through
            // event_highlighted, so merely highlighting it starts no copy.
            menu.AddItem(item_export = new uber_MenuItem(10, 10, 280, 50, new EventHandler(ExportClicked)));
            item_export.texts.Add(new uber_MenuItem.uber_menuItemText("Copy to Clipboard", Color.White, Vector2.Zero, HAlign.Center, 0.7f, true));


            // Left and right navigation forms one row: export, All Time, Records, History. History
            // has no right neighbour and export has no left one, so moving further does nothing
            // there.
            item_alltime.item_nav_left = item_export;
            item_alltime.item_nav_right = item_records;

            item_records.item_nav_left = item_alltime;
            item_records.item_nav_right = item_history;

            item_history.item_nav_left = item_records;

            item_export.item_nav_right = item_alltime;


            alltime = new PlayerStats();
            records = new PlayerStats();
            history = new List<PlayerStats>();
            // The three containers are created first because the loader fills them through ref
            // parameters.
            PlayerStats.LoadStatisticsFile(ref alltime, ref records, ref history);

            // Only the history count decides the empty state. An empty history means Draw never
            // indexes history[hidx], and the History branch of ExportFunc returns early.
            if (history.Count == 0)
            {
                nostats = true;
            }

            // Comparing p2 to p1 reverses the usual order, so the latest end_time comes first. For
            // example, runs ending at 10:00 and 12:00 end up ordered 12:00, 10:00.
            history.Sort(delegate(PlayerStats p1, PlayerStats p2)
            {
                return p2.end_time.CompareTo(p1.end_time);
            });

            // Entries are added in the sorted order, so scroller index i shows history[i].
            // HistoryEntryHighlighted depends on this match when it copies the scroller index into
            // hidx.
            for (int i=0;i<history.Count;i++)
            {
                // Entry width depends on the count: 380 with five or more runs, 400 with four or
                // fewer.
                uber_MenuItem item = new uber_MenuItem(0, 0, history.Count > 4 ? 380 : 400, 30, null);
                // The label is the run's end date in long form followed by its short time, in the
                // paper colour.
                item.texts.Add(new uber_MenuItem.uber_menuItemText(history[i].end_time.ToLongDateString() + " " + history[i].end_time.ToShortTimeString(),
                    Constants.COLOR_PAPER_NORMAL, Vector2.Zero, HAlign.Center, 0.5f, false));
                // Each entry updates hidx when highlighted, so the stats below follow the
                // selection with no click needed.
                item.event_highlighted += new EventHandler(HistoryEntryHighlighted);
                menu.AddItem(item);
                // Each entry is added both to the menu, which handles input and drawing, and to
                // the scroller, which positions it.
                history_scroller.AddItem(item);
            }

            // Vertical links only exist when there is at least one entry: down from the History
            // button reaches the newest run, and up from that run returns to the button.
            if (history_scroller.items.Count > 0)
            {
                history_scroller.items[0].item_nav_up = item_history;
                item_history.item_nav_down = history_scroller.items[0];
            }

            // The screen opens on All Time, so the list starts inactive; only HistoryClicked
            // activates it.
            history_scroller.Deactivate();

            // Initial focus goes to the All Time button, matching the default tab.
            menu.SelectItem(item_alltime);
        }

        void ExportClicked(object sender, EventArgs e)
        {
            // The clipboard call in ExportFunc needs an STA thread on Windows; the game loop thread
            // is not guaranteed to be one, so the export runs on a dedicated thread (STA there;
            // other systems have no apartments and setting one throws) and this handler blocks on
            // Join until it finishes.
            System.Threading.Thread clipboardThread = new System.Threading.Thread(ExportFunc);
            if (OperatingSystem.IsWindows())
                clipboardThread.SetApartmentState(System.Threading.ApartmentState.STA);
            clipboardThread.Start();
            System.Threading.Thread.Sleep(1);
            clipboardThread.Join();
        }

        /// <summary>
        /// Builds the text for the current tab and places it on the clipboard. It runs on the
        /// thread started by ExportClicked, so it reads tab, hidx and the stats while the game
        /// thread waits on Join.
        /// </summary>
        [STAThread]
        void ExportFunc()
        {
            StringBuilder s = new StringBuilder();
            s.AppendLine("************************");

            PlayerStats s1;

            // The header line names the set: Alltime, Records, or, for history, the run's end time
            // in short form only, with no date.
            if (tab == StatTab.Alltime)
            {
                s1 = alltime;
                s.AppendLine("* " + Globals.game_filename + " Alltime:");
            }
            else if (tab == StatTab.Records)
            {
                s1 = records;
                s.AppendLine("* " + Globals.game_filename + " Records:");
            }
            else
            {
                // With no history, nothing is copied and no status is shown, so hidx is never used
                // on an empty list.
                if (history.Count == 0)
                    return;
                s1 = history[hidx];
                s.AppendLine("* " + Globals.game_filename + " at " + s1.end_time.ToShortTimeString() + ":");
            }

            s.AppendLine("************************");

            // The same shared body used elsewhere; difficulty and game count are then added below
            // it.
            AppendStatLines(s, s1);

            // A difficulty of zero or less is written as "Not Completed"; only positive values are
            // passed to GetDifficultyName.
            if (s1.difficulty > 0)
            {
                s.AppendLine("Difficulty: " + Globals.GetDifficultyName(s1.difficulty));
            }
            else
            {
                s.AppendLine("Difficulty: Not Completed");
            }
            // The game count is left out for a single history run and, on the other tabs, comes
            // from the shown set itself.
            if (tab != StatTab.History)
            {
                s.AppendLine("Total Games Played: " + s1.total_games);
            }

            string copytext = s.ToString();

            // A WPF clipboard call, which is why ExportClicked sets up an STA thread on Windows.
            System.Windows.Clipboard.SetText(copytext);

            // Show status
            SetGlobalStatusText("Copied to Clipboard");
        }

        /// <summary>
        /// The lines of one PlayerStats as they are copied; the game screen shows the run's own
        /// while the statistics key is held.
        /// </summary>
        internal static void AppendStatLines(StringBuilder s, PlayerStats s1)
        {
            // Combat, Items and Misc sections follow in the same order and with the same fields as
            // the three columns in Draw. Only the first section's header line is written here,
            // since ExportFunc already wrote the line of stars above it.
            s.AppendLine("* Combat               *");
            s.AppendLine("************************");

            s.AppendLine("Spells fired: " + s1.GetTotalSpellsFired());
            // Accuracy is a fraction turned into a whole percentage by truncation: 0.876 becomes
            // 87%.
            s.AppendLine("Accuracy: " + (int)(s1.accuracy * 100) + "%");
            s.AppendLine("Destructibles Hit: " + s1.num_destructible_hits);
            s.AppendLine("Destructibles Killed: " + s1.GetTotalDestructiblesKilled());
            s.AppendLine("Enemies Hit: " + s1.num_enemy_hits);
            s.AppendLine("Enemies Killed: " + s1.GetTotalEnemiesKilled());
            s.AppendLine("Damage Dealt: " + s1.total_damage_dealt);
            s.AppendLine("Damage Received: " + s1.total_health_lost);
            s.AppendLine();
            s.AppendLine("************************");
            s.AppendLine("* Items                *");
            s.AppendLine("************************");
            s.AppendLine("Runes Grabbed: " + s1.GetTotalRunesGrabbed());
            s.AppendLine("Healthpacks Grabbed: " + s1.num_healthpacks_picked);
            s.AppendLine("Spells Made: " + s1.num_spells_created);
            s.AppendLine("Runes Combined: " + s1.num_runes_combined);
            s.AppendLine("Rune Upgrades: " + s1.num_runes_applied_to_spells);
            s.AppendLine();
            s.AppendLine("************************");
            s.AppendLine("* Misc                 *");
            s.AppendLine("************************");
            // Times and distance are truncated toward zero to whole units: 59.9 seconds is written
            // as 59s.
            s.AppendLine("Time Total: " + (int)s1.time_active + "s");
            s.AppendLine("Time Idle: " + (int)s1.time_standing_still + "s");
            s.AppendLine("Time Moving: " + (int)s1.time_moving + "s");
            s.AppendLine("Distance Moved: " + (int)s1.distance_moved + "m");
            s.AppendLine("Floors Discovered: " + s1.num_floors_discovered);
            s.AppendLine("Rooms Survived: " + s1.num_rooms_survived);
            s.AppendLine("Flawless Rooms: " + s1.num_flawless_rooms);
            s.AppendLine("Flawless Record: " + s1.num_flawless_rooms_peak);
        }

        /// <summary>
        /// Leaving the History tab deactivates the list, so its entries take no input while hidden.
        /// </summary>
        void AlltimeClicked(object sender, EventArgs e)
        {
            tab = StatTab.Alltime;
            history_scroller.Deactivate();
        }

        void RecordsClicked(object sender, EventArgs e)
        {
            tab = StatTab.Records;
            history_scroller.Deactivate();
        }

        /// <summary>
        /// Resets hidx to the newest run before activating the list, so a stale index from a
        /// previous visit is not shown.
        /// </summary>
        void HistoryClicked(object sender, EventArgs e)
        {
            tab = StatTab.History;
            hidx = 0;
            history_scroller.Activate();
        }

        /// <summary>
        /// Copies the scroller's selection into hidx. This relies on the scroller and history
        /// having the same order, which LoadContent keeps.
        /// </summary>
        void HistoryEntryHighlighted(object sender, EventArgs e)
        {
            hidx = history_scroller.GetSelectedItemIndex();
        }

        /// <summary>
        /// The base screen handles its input first, then the menu handles selection and the
        /// handlers that change tab and hidx.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            base.HandleInput(input, gameTime);

            menu.HandleInput(input);
        }

        /// <summary>
        /// The menu's update runs on each frame after the base update; default_fade_time is 0.2
        /// seconds.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

            menu.Update(gameTime);
        }

        /// <summary>
        /// Draws the base screen, then either the empty-state message or the parchment, menu and
        /// stat panel for the current tab, then PostDraw.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // With no stats, only two centred lines are drawn, at y = 300 and 400. The batch is
            // ended and the method returns before the menu is drawn and before PostDraw.
            if (nostats)
            {
                ScreenManager.SpriteBatch.Begin(
                    SpriteSortMode.Deferred,
                    BlendState.AlphaBlend,
                    SamplerState.LinearClamp,
                    DepthStencilState.Default,
                    RasterizerState.CullNone,
                    null,
                    Resolution.getTransformationMatrix());

                uber_Misc.DrawStringCentered(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont,
                    "No statistics exist for " + Globals.game_filename, new Vector2(Resolution.VWidth / 2, 300f), Color.White);
                uber_Misc.DrawStringCentered(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont,
                    "Play the game to generate some statistics!", new Vector2(Resolution.VWidth / 2, 400f), Color.White);

                ScreenManager.SpriteBatch.End();
                return;
            }

            // The transform from Resolution maps virtual coordinates to the window, so all
            // positions below are in virtual pixels.
            ScreenManager.SpriteBatch.Begin(
                SpriteSortMode.Deferred,
                BlendState.AlphaBlend,
                SamplerState.LinearClamp,
                DepthStencilState.Default,
                RasterizerState.CullNone,
                null,
                Resolution.getTransformationMatrix());

            // The main parchment spans x 240 to 1040 and y 350 to 700, behind the three columns
            // and the two summary lines at y 635 and 655.
            ScreenManager.SpriteBatch.Draw(parchment, new Rectangle(240, 350, 800, 350), new Color(188, 188, 188));

            // The second parchment, behind the history list, is drawn only on the History tab,
            // before menu.Draw, so the entries appear on top of it.
            if (tab == StatTab.History)
                ScreenManager.SpriteBatch.Draw(parchment, new Rectangle(Resolution.VWidth / 2 - 220, 150, 440, 200), new Color(188, 188, 188));

            menu.Draw();

            PlayerStats s;

            if (tab == StatTab.Alltime)
            {
                s = alltime;
            }
            else if (tab == StatTab.Records)
            {
                s = records;
            }
            else
            {
                // Safe to index here because the empty case returned earlier, and HistoryClicked
                // keeps hidx at least 0.
                s = history[hidx];
            }

            Color cText = Constants.COLOR_PAPER_NORMAL;
            Color cStat = Constants.COLOR_PAPER_HIGHLIGHT;

            // Column anchor: each column starts 150 below pos (y = 400). Its title is centred 90
            // to the right and 40 above, at y = 360. Labels go at the column's x, values 180
            // further right, and rows 20 pixels apart.
            Vector2 pos = new Vector2(210, 250);

            // First column at x = 270, so its values are at x = 450.
            Vector2 stat_pos = new Vector2(pos.X + 60, pos.Y + 150);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, "Combat", new Vector2(stat_pos.X + 90, stat_pos.Y - 40), HAlign.Center, cText, 0.75f, 0);

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Spells fired:", new Vector2(stat_pos.X, stat_pos.Y), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.GetTotalSpellsFired().ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Accuracy:", new Vector2(stat_pos.X, stat_pos.Y + 20), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, ((int)(s.accuracy * 100)).ToString() + "%", new Vector2(stat_pos.X + 180, stat_pos.Y + 20), HAlign.Left, cStat, 1, 0);

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Destructibles hit:", new Vector2(stat_pos.X, stat_pos.Y + 40), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_destructible_hits.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 40), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Destructibles killed:", new Vector2(stat_pos.X, stat_pos.Y + 60), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.GetTotalDestructiblesKilled().ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 60), HAlign.Left, cStat, 1, 0);

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Enemies hit:", new Vector2(stat_pos.X, stat_pos.Y + 80), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_enemy_hits.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 80), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Enemies killed:", new Vector2(stat_pos.X, stat_pos.Y + 100), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.GetTotalEnemiesKilled().ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 100), HAlign.Left, cStat, 1, 0);

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Damage dealt:", new Vector2(stat_pos.X, stat_pos.Y + 120), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.total_damage_dealt.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 120), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Damage received:", new Vector2(stat_pos.X, stat_pos.Y + 140), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.total_health_lost.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 140), HAlign.Left, cStat, 1, 0);

            // Second column, 250 to the right of the first, at x = 520.
            stat_pos = new Vector2(pos.X + 310, pos.Y + 150);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, "Items", new Vector2(stat_pos.X + 90, stat_pos.Y - 40), HAlign.Center, cText, 0.75f, 0);

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Runes grabbed:", new Vector2(stat_pos.X, stat_pos.Y + 0), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.GetTotalRunesGrabbed().ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 0), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Healthpacks grabbed:", new Vector2(stat_pos.X, stat_pos.Y + 20), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_healthpacks_picked.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 20), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Spells made:", new Vector2(stat_pos.X, stat_pos.Y + 40), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_spells_created.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 40), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Runes combined:", new Vector2(stat_pos.X, stat_pos.Y + 60), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_runes_combined.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 60), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Rune upgrades:", new Vector2(stat_pos.X, stat_pos.Y + 80), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_runes_applied_to_spells.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 80), HAlign.Left, cStat, 1, 0);

            // Third column, another 250 to the right, at x = 770; its eight rows end at y = 540.
            stat_pos = new Vector2(pos.X + 560, pos.Y + 150);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, "Misc", new Vector2(stat_pos.X + 90, stat_pos.Y - 40), HAlign.Center, cText, 0.75f, 0);

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Time:", new Vector2(stat_pos.X, stat_pos.Y + 0), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, ((int)s.time_active).ToString() + "s", new Vector2(stat_pos.X + 180, stat_pos.Y + 0), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Time idle:", new Vector2(stat_pos.X, stat_pos.Y + 20), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, ((int)s.time_standing_still).ToString() + "s", new Vector2(stat_pos.X + 180, stat_pos.Y + 20), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Time moving:", new Vector2(stat_pos.X, stat_pos.Y + 40), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, ((int)s.time_moving).ToString() + "s", new Vector2(stat_pos.X + 180, stat_pos.Y + 40), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Distance moved:", new Vector2(stat_pos.X, stat_pos.Y + 60), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, ((int)s.distance_moved).ToString() + "m", new Vector2(stat_pos.X + 180, stat_pos.Y + 60), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Floors discovered:", new Vector2(stat_pos.X, stat_pos.Y + 80), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_floors_discovered.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 80), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Rooms survived:", new Vector2(stat_pos.X, stat_pos.Y + 100), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_rooms_survived.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 100), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Flawless rooms:", new Vector2(stat_pos.X, stat_pos.Y + 120), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_flawless_rooms.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 120), HAlign.Left, cStat, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, "Flawless record:", new Vector2(stat_pos.X, stat_pos.Y + 140), HAlign.Left, cText, 1, 0);
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont, s.num_flawless_rooms_peak.ToString(), new Vector2(stat_pos.X + 180, stat_pos.Y + 140), HAlign.Left, cStat, 1, 0);

            // On All Time and Records the line shows alltime.difficulty, even on the Records tab,
            // and shows "Not Completed" when it is 0.
            if (tab != StatTab.History)
            {
                uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont,
                    "Highest Difficulty:      " + uber_Misc.ColorText(cStat, alltime.difficulty == 0 ? "Not Completed" : Globals.GetDifficultyName(alltime.difficulty)), new Vector2(Resolution.GetVirtualCenter().X, 635), HAlign.Center, cText, 1, 0); 
            }
            else
            {
                // A single run's difficulty goes straight to GetDifficultyName with no zero check,
                // unlike ExportFunc.
                uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont,
                    "Difficulty:     " + uber_Misc.ColorText(cStat, Globals.GetDifficultyName(s.difficulty)), new Vector2(Resolution.GetVirtualCenter().X, 635), HAlign.Center, cText, 1, 0); 
            }

            // Drawn on every tab from alltime.total_games, including History, while ExportFunc
            // omits it there.
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DetailsFont,
                "Total Games Played:      " + uber_Misc.ColorText(cStat, alltime.total_games.ToString()), new Vector2(Resolution.GetVirtualCenter().X, 655), HAlign.Center, cText, 1, 0);

            ScreenManager.SpriteBatch.End();

            PostDraw(gameTime);
        }

        /// <summary>
        /// Entering and leaving do nothing here; all setup happens in LoadContent.
        /// </summary>
        public override void LeaveScreen()
        {
        }

        public override void EnterScreen()
        {
        }

        /// <summary>
        /// Cancel closes the screen with no other step.
        /// </summary>
        public override void MenuCancel()
        {
            ExitScreen();
        }

    }
}
