/*
 * Holds the game's process-wide state as static fields (settings, key bindings, unlock progress,
 * Steam and pause flags) next to shared helpers that read and write them. The volume helpers turn
 * stored base and player volumes into the effective sound and music levels. The error logging tags
 * messages with the caller's file and line and appends them to a numbered log file on a worker
 * thread. The drawing helpers paint bordered bars and rectangles through a caller's SpriteBatch,
 * the text helpers wrap strings by character count or measured pixel width, and the random helpers
 * share one Random instance. Winning a run raises the unlocked difficulty, records statistics,
 * clears the save and may post anonymous statistics.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using System.IO;
using System.Xml.Serialization;
using System.IO.Compression;
using System.Threading;
using System.Collections.Specialized;
using System.Net;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;
using UberLibrary;


namespace Runers.Utilities
{
    public class Globals
    {
        /// <summary>
        /// A quarter turn halved: pi / 4 radians.
        /// </summary>
        public const float QuartPI = MathHelper.PiOver4;

        public static int current_level = -1;

        /// <summary>
        /// Difficulty of the current run, 1 to 10 in the name, tagline and colour helpers below;
        /// GameWinStatsScores stores it in the player's statistics and the anonymous upload sends
        /// it.
        /// </summary>
        public static int difficulty_level = 1;
        /// <summary>
        /// Highest difficulty the player may pick; starts at 3 and is only ever raised, by
        /// UnlockDifficulties.
        /// </summary>
        public static int difficulties_unlocked = 3;
        public static bool file_loaded = false;
        public static string game_filename = string.Empty;
        /// <summary>
        /// Which topic tutorials were finished, indexed by Enums.TutorialID.
        /// </summary>
        public static bool[] tutorials_completed = new bool[7];
        /// <summary>
        /// The text language, "English", "German" or "Russian"; empty until the game picks one at
        /// start from Steam or the system culture.
        /// </summary>
        public static string language = "";
        public static bool steam_enabled = false;
        public static Steamworks.CSteamID steam_id;
        /// <summary>
        /// Cleared by GameWinStatsScores once the won run's save is destroyed.
        /// </summary>
        public static bool game_loadable = false;

        public static Enums.PauseState paused = Enums.PauseState.Unpaused;
        public static bool manual_paused = false;

        public static bool secret_debug_enabled = false;
        public static bool secret_k_toggle = false;
        public static bool secret_f3_toggle = false;
        public static bool secret_behavior_toggle = false;
        public static bool secret_enemyname_toggle = false;
        public static bool draw_performance = false;

        /// <summary>
        /// When set, LogMessage puts an error notice on the first screen this manager holds.
        /// </summary>
        public static ScreenManager manager = null;

        public static bool first_time = true;
        public static bool ninjabot_unlocked = false;
        public static bool robot_unlocked = false;

        public static Enums.Tilesets current_tileset = Enums.Tilesets.Cave;
        public static bool map_showing = false;
        #region Performance Mode
        public static float perf_transition_time_default = 0.6f;
        /// <summary>
        /// Starts equal to the default, which stays a separate field so this value can be changed
        /// and later reset from it.
        /// </summary>
        public static float perf_transition_time = perf_transition_time_default;
        #endregion

        #region Spell Range Indicator
        public static bool showRangeOnSpellHover = true;
        public static int showRangeOnSpellHoverColorR = 0;
        public static int showRangeOnSpellHoverColorG = 0;
        public static int showRangeOnSpellHoverColorB = 0;
        public static int showRangeOnSpellHoverColorA = 255;
        /// <summary>
        /// Kept as its own Color next to the four 0 to 255 component fields above; nothing here
        /// links them.
        /// </summary>
        public static Color showRangeOnSpellHoverColor = Color.Black;
        #endregion

        #region Options
        public static bool music_enabled = true;

        /// <summary>
        /// Per-song music level, set through VolumeUpdate(float, bool) and multiplied by
        /// music_volume to give the player volume.
        /// </summary>
        public static float internal_base_music_volume = 1;
        public static float music_volume = 1;

        public static bool sfx_enabled = true;
        /// <summary>
        /// Per-sound base level; SFXUpdate multiplies it by sfx_volume into final_sfx_volume.
        /// </summary>
        public static float internal_base_sfx_volume = 1;
        public static float sfx_volume = 1;
        /// <summary>
        /// Effective effect volume, computed only by SFXUpdate; 0 whenever effects are disabled.
        /// </summary>
        public static float final_sfx_volume = 1;

        public static bool combat_text_enabled = false;
        public static bool showEnemyNames = false;
        public static bool multiplayer_player_names = true;
        public static bool enable_enemy_healthbars = true;


        public static bool spellcd_rotary = true;
        public static bool spellcd_number = true;
        public static bool status_text_enabled = true;

        public static bool video_fullscreen = false;

        public static OptionsMenuScreen.Resolutions video_resolution = OptionsMenuScreen.Resolutions.r1280x720;

        public static bool performance_mode = false;
        public static int lastRace = -1;
        public static int lastSubRace = -1;
        public static int lastClass = -1;

        /// <summary>
        /// The anonymous upload runs only when this is 1; the default -1 and every other value send
        /// nothing.
        /// </summary>
        public static int send_anonymous_data = -1;
        #endregion

        #region Client Options
        public static bool hurt_screen_flash = false;
        public static bool alert_on_beastiary_update = false;
        #endregion


        #region Map Options
        /// <summary>
        /// Flag values combined bitwise; the default sets both MapNW and StatsSW.
        /// </summary>
        public static Enums.MapMode map_mode = Enums.MapMode.MapNW | Enums.MapMode.StatsSW;
        public static float map_opacity = 1;
        public static bool map_toggle = true;

        public static bool xp_floating_text = true;
        #endregion

        #region Keybindings
        public static Microsoft.Xna.Framework.Input.Keys key_up = Microsoft.Xna.Framework.Input.Keys.W;
        public static Microsoft.Xna.Framework.Input.Keys key_left = Microsoft.Xna.Framework.Input.Keys.A;
        public static Microsoft.Xna.Framework.Input.Keys key_down = Microsoft.Xna.Framework.Input.Keys.S;
        public static Microsoft.Xna.Framework.Input.Keys key_right = Microsoft.Xna.Framework.Input.Keys.D;
        public static Microsoft.Xna.Framework.Input.Keys key_swap = Microsoft.Xna.Framework.Input.Keys.Space;
        public static Microsoft.Xna.Framework.Input.Keys key_map = Microsoft.Xna.Framework.Input.Keys.Tab;
        public static Microsoft.Xna.Framework.Input.Keys key_inventory = Microsoft.Xna.Framework.Input.Keys.Escape;
        public static Microsoft.Xna.Framework.Input.Keys key_pause = Microsoft.Xna.Framework.Input.Keys.P;
        public static Microsoft.Xna.Framework.Input.Keys key_special = Microsoft.Xna.Framework.Input.Keys.Q;
        public static Microsoft.Xna.Framework.Input.Keys key_statistics = Microsoft.Xna.Framework.Input.Keys.O;
        public static Microsoft.Xna.Framework.Input.Keys key_num_slot_1 = Microsoft.Xna.Framework.Input.Keys.D1;
        public static Microsoft.Xna.Framework.Input.Keys key_num_slot_2 = Microsoft.Xna.Framework.Input.Keys.D2;
        public static Microsoft.Xna.Framework.Input.Keys key_num_slot_3 = Microsoft.Xna.Framework.Input.Keys.D3;
        public static Microsoft.Xna.Framework.Input.Keys key_num_slot_4 = Microsoft.Xna.Framework.Input.Keys.D4;
        #endregion

        /// <summary>
        /// Fixed 1000 slots; an index outside 0 to 999 throws.
        /// </summary>
        public static bool[] beastiary_list = new bool[1000];

        public static ConditionalHandler conditional_handler = null;

        public static List<Achievement> achievedAchievements = new List<Achievement>();

        public static Color lifeBarColor = Color.Red;

        /// <summary>
        /// Update the sound effect volume.
        /// </summary>
        /// <param name="internal_base"></param>
        public static void SFXUpdate(float internal_base)
        {
            // Stores the new base first so the overload below computes with it.
            internal_base_sfx_volume = internal_base;
            SFXUpdate();
        }

        public static void SFXUpdate()
        {
            // Disabled effects force the effective volume to 0 without touching either stored
            // level, so enabling them again restores the old product.
            if (!sfx_enabled)
            {
                final_sfx_volume = 0;
                return;
            }
            // For example, a base of 0.5 and a player volume of 0.8 give 0.4.
            final_sfx_volume = internal_base_sfx_volume * sfx_volume;
        }

        public static void VolumeUpdate(float per_song_volume, bool override_global_disabled_option = false)
        {
            internal_base_music_volume = per_song_volume;
            VolumeUpdate(override_global_disabled_option);
        }

        public static void VolumeUpdate(bool override_global_disabled_option = false)
        {
            // The override lets a caller play music even when the player has turned it off;
            // otherwise disabled music mutes the player.
            if (!override_global_disabled_option && !music_enabled)
            {
                MediaPlayer.Volume = 0;
                return;
            }
            // Written straight to the XNA MediaPlayer, so the change applies to whatever is
            // playing now.
            MediaPlayer.Volume = internal_base_music_volume * music_volume;
        }

        /// <summary>
        /// Debug writing line
        /// </summary>
        public static void DEBUG(String s)
        {
            Console.WriteLine("DEBUG: " + s);
        }

        /// <summary>
        /// Error writing line
        /// </summary>
        public static void ERROR(String s)
        {
            // Frame 1 is the method that called ERROR, read with file information.
            System.Diagnostics.StackFrame callStack = new System.Diagnostics.StackFrame(1, true);
            // Without debug symbols the file name is null and the message is logged without a tag.
            if (callStack.GetFileName() != null)
            {
                s = "[" + callStack.GetFileName().Substring(callStack.GetFileName().LastIndexOf('\\') + 1) + ":" + callStack.GetFileLineNumber() + "] " + s;
                
            }

            Console.WriteLine("ERROR: " + s);
            // Unlike DEBUG, errors also go to the log file.
            LogMessage(s);
        }

        public static string GetCallerFileLine()
        {
            // Frame 2 skips this method and its direct caller, naming whoever called that caller.
            // As in ERROR, without debug symbols GetFileName returns null, and then an empty
            // string is returned.
            System.Diagnostics.StackFrame callStack = new System.Diagnostics.StackFrame(2, true);
            if (callStack.GetFileName() == null)
                return string.Empty;
            return "[" + callStack.GetFileName().Substring(callStack.GetFileName().LastIndexOf('\\') + 1) + ":" + callStack.GetFileLineNumber() + "]";
        }


        /// <summary>
        /// Critical error writing line
        /// </summary>
        public static void CRITICAL(String s)
        {
            // Writes to the console only, not to the log file, then ends the process with exit
            // code 1.
            Console.WriteLine("CRITICAL ERROR: " + s);

            Environment.Exit(1);
        }

        public static void LogMessage(string s)
        {

            if (manager != null)
            {
                // Requires the manager to hold at least one screen, since index 0 is read
                // directly.
                manager.GetScreens()[0].SetGlobalStatusText("Error - See Logs");
            }
            // The file write runs on a thread-pool thread, so the caller does not wait on the
            // disk; any exception there is caught and dropped, and that message is then lost from
            // the file.
            ThreadPool.QueueUserWorkItem(new WaitCallback(
            delegate(object arg)
            {
                //Write error to file.
                try
                {
                    // The timestamp is taken on the worker thread, when the write happens rather
                    // than when the error was reported.
                    s = DateTime.Now.ToShortDateString() + " " + DateTime.Now.ToShortTimeString() + ": " + s;
                    string potential_filename = GetLogFileName();
                    System.IO.File.AppendAllLines(potential_filename, new string[] { s });
                }
                catch (Exception)
                {

                }
            }));
            
        }
        /// <summary>
        /// Creates the logs folder if needed, then tries logs/err0.log, logs/err1.log and so on,
        /// stopping at the first name not found in the folder's file list; the chosen file is
        /// created empty if absent, so the caller can append to it.
        /// </summary>
        private static string GetLogFileName()
        {
            if (!System.IO.Directory.Exists("logs"))
            {
                System.IO.Directory.CreateDirectory("logs");
            }
            string[] allfiles = System.IO.Directory.GetFiles("logs");
            string potential_filename = "";

            int incr = 0;
            for (incr = 0; ; incr++)
            {
                potential_filename = "logs/err" + incr.ToString() + ".log";
                if(!Array.Exists(allfiles, str => str == potential_filename))
                    break;
                System.IO.FileInfo fi = new System.IO.FileInfo(potential_filename);
                var s = fi.Length;
            }
            if (!System.IO.File.Exists(potential_filename))
            {
                System.IO.FileStream fs = System.IO.File.Create(potential_filename);
                fs.Close();
            }
            return potential_filename;
        }
        /// <summary>
        /// One shared generator serves every random helper below.
        /// </summary>
        public static Random random = new Random();

        /// <summary>
        /// Choose a random integer between 0 and i
        /// </summary>
        /// <param name="i"></param>
        /// <returns></returns>
        public static int RandomInt(int i)
        {
            // Zero and negative bounds return 0 (Random.Next throws on a negative bound);
            // otherwise the result lies from 0 to i - 1, never i.
            if (i <= 0) { return 0; }
            return random.Next(i);
        }

        /// <summary>
        /// Choose a random float between 0 and f
        /// </summary>
        /// <param name="f"></param>
        /// <returns></returns>
        public static float RandomFloat(float f)
        {
            // Result lies in [0, f); a negative f gives a value in (f, 0].
            return (float)(random.NextDouble() * f);
        }

        public static float RandomFloat()
        {
            return (float)random.NextDouble();
        }

        public static float RandomFloatBetween(float min, float max)
        {
            // Range is [min, max); for example min 2 and max 5 turn a draw of 0.5 into 0.5 * 3 + 2
            // = 3.5.
            return RandomFloat(max - min) + min;
        }

        public static int RandomIntBetween(int min, int max)
        {
            // Reversed bounds return 0, not min or max.
            if (max < min) { return 0; }
            if (max == min) { return min; }
            // Both ends inclusive: min 2 and max 5 call Next(4), drawing 0 to 3, then add 2 for 2
            // to 5.
            return random.Next((max - min) + 1) + min;
        }

        public static float RandomPercentBetween(float min, float max)
        {
            // Same range as RandomFloatBetween, reached through MathHelper.Lerp.
            return MathHelper.Lerp(min, max, (float)random.NextDouble());
        }

        /// <summary>
        /// The shown name of an enemy kind, from the EnemyType texts (e.g. "Runic Mage").
        /// </summary>
        public static string GetEnemyTypeName(Enums.EntityType type)
        {
            // Looks up the key "EnemyType" plus the enum member's name in the game's text
            // resources for the current culture.
            return GameText.ResourceManager.GetString("EnemyType" + type.ToString(), GameText.Culture);
        }

        /// <summary>
        /// Draws a given bar
        /// </summary>
        /// <param name="x"></param>
        /// <param name="y"></param>
        /// <param name="w"></param>
        /// <param name="h"></param>
        /// <param name="filled"></param>
        /// <param name="border"></param>
        /// <param name="edge_tex"></param>
        /// <param name="fill_tex"></param>
        /// <param name="batch"></param>
        public static void DrawBar(int x, int y, int w, int h, float filled, int border, Texture2D edge_tex, Texture2D fill_tex, SpriteBatch batch)
        {
            DrawBar(x, y, w, h, filled, border, edge_tex, fill_tex, Color.White, batch);
        }
        public static void DrawBar(int x, int y, int w, int h, float filled, int border, Texture2D edge_tex, Texture2D fill_tex, Color c, SpriteBatch batch)
        {
            // fill_rest is passed as false, so the empty part of the bar is left undrawn.
            DrawBar(x, y, w, h, filled, border, edge_tex, fill_tex, c, false, batch);
        }
        public static void DrawBar(int x, int y, int w, int h, float filled, int border, Texture2D edge_tex, Texture2D fill_tex, Color c, bool fill_rest, SpriteBatch batch)
        {
            // Clamps the fraction to 0 to 1 so the fill never runs past the frame.
            if(filled > 1)
                filled = 1;
            if(filled < 0)
                filled = 0;
            // The frame is four strips of thickness border along the edges, always drawn in
            // untinted white; only the fill takes the colour c.
            if (edge_tex != null)
            {
                batch.Draw(edge_tex, new Rectangle(x, y, w, border), Color.White);
                batch.Draw(edge_tex, new Rectangle(x, y, border, h), Color.White);
                batch.Draw(edge_tex, new Rectangle(x, y + h - border, w, border), Color.White);
                batch.Draw(edge_tex, new Rectangle(x + w - border, y, border, h), Color.White);
            }
            if (fill_tex != null || edge_tex != null)
            {
                // Without a fill texture the edge texture is stretched as the fill.
                Texture2D source_tex = fill_tex != null ? fill_tex : edge_tex;
                if (filled > 0)
                {
                    // Destination width is w * filled minus both borders, and the source is cut to
                    // the same fraction of the texture width, so the image is cropped rather than
                    // squashed: w 100, border 2 and filled 0.5 give a fill 46 pixels wide and h -
                    // 4 tall, from the left half of the texture.
                    batch.Draw(source_tex,
                    new Rectangle(x + border, y + border, uber_Misc.Round((w * filled) - border * 2), uber_Misc.Round((float)(h - border * 2))),
                    new Rectangle(0,0,uber_Misc.Round(source_tex.Width * filled), source_tex.Height),
                    c);
                }
                // Paints the unfilled remainder black, starting where the fill ends at x + border
                // + w * filled; with the example above it starts at x + 52 and is 46 pixels wide.
                if (fill_rest && filled < 1)
                {
                    batch.Draw(source_tex, new Rectangle(uber_Misc.Round(x + border + w * filled), y + border, uber_Misc.Round(w * (1 - filled) - border * 2), h - border * 2), Color.Black);
                }

            }
           
        }

        public static void DrawBarWithGraphic(Rectangle dest_rect, Point source_point_xy, Texture2D texture, SpriteBatch batch)
        {
            // Width kept is current_hp / max_hp of the local player times the destination width,
            // rounded.
            int crop_this_far = uber_Misc.Round(RoomController.MyPlayer().current_hp / RoomController.MyPlayer().max_hp * dest_rect.Width);
            // Source and destination share width and height, so the texture is drawn at 1:1 scale
            // from source_point_xy and cut off on the right.
            batch.Draw(
                texture,
                new Rectangle(dest_rect.X, dest_rect.Y, crop_this_far, dest_rect.Height),
                new Rectangle(source_point_xy.X, source_point_xy.Y, crop_this_far, dest_rect.Height),
                Color.White);
        }

        /// <summary>
        /// Draws a given rectangle
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="border"></param>
        /// <param name="edge_tex"></param>
        /// <param name="fill_tex"></param>
        /// <param name="batch"></param>
        /// <param name="color"></param>
        public static void DrawRectangle(Rectangle rect, int border, Texture2D edge_tex, Texture2D fill_tex, SpriteBatch batch, Color color)
        {
            DrawRectangle(rect.X, rect.Y, rect.Width, rect.Height, border, edge_tex, fill_tex, batch, color);
        }
        public static void DrawRectangle(int x, int y, int w, int h, int border, Texture2D edge_tex, Texture2D fill_tex, SpriteBatch batch)
        {
            
            // White tint leaves the textures' colours unchanged.
            DrawRectangle(x, y, w, h, border, edge_tex, fill_tex, batch, Color.White);
        }

        public static void DrawRectangle(int x, int y, int w, int h, int border, Texture2D edge_tex, Texture2D fill_tex, SpriteBatch batch, Color color)
        {
            // Same four-strip frame as DrawBar, but tinted by color.
            if (edge_tex != null)
            {
                batch.Draw(edge_tex, new Rectangle(x, y, w, border), color);
                batch.Draw(edge_tex, new Rectangle(x, y, border, h), color);
                batch.Draw(edge_tex, new Rectangle(x, y + h - border, w, border), color);
                batch.Draw(edge_tex, new Rectangle(x + w - border, y, border, h), color);
            }
            if (fill_tex != null)
            {
                // The fill is inset by border on every side; a border of 0 makes it cover the
                // whole rectangle.
                batch.Draw(fill_tex, new Rectangle(x + border, y + border, w - border * 2, h - border * 2), color);
            }
        }

        /// <summary>
        /// Lerps between two values by a rune level from -10 to 10
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <param name="x"></param>
        /// <returns></returns>
        public static float LerpRuneLevel(float a, float b, int x)
        {

            // Levels outside -10 to 10 log an error and return 0, not either endpoint.
            if (x > 10)
            {
                ERROR("Rune level too high in LerpRuneLevel call");
                return 0;
            }
            if (x < -10)
            {
                ERROR("Rune level too low in LerpRuneLevel call");
                return 0;
            }
            // Maps -10 to a, 0 to the midpoint and 10 to b; level 5 gives t = 15 / 20 = 0.75.
            return MathHelper.Lerp(a, b, (x + 10) / 20f);

        }

        /// <summary>
        /// Are any Players alive?
        /// </summary>
        /// <returns></returns>
        public static bool AnyPlayersAlive()
        {
            // An empty player list counts as nobody alive.
            for (int i = 0; i < RoomController.players.Count; i++)
            {
                if (!RoomController.players[i].dead) { return true; }
            }
            return false;
        }

        /// <summary>
        /// Get the difficulty name of the level for the textbox
        /// </summary>
        /// <param name="difficulty"></param>
        /// <returns></returns>
        public static string GetDifficultyName(int difficulty)
        {
            // Covers difficulties 1 to 10; any other value gives "ERROR!".
            if (difficulty == 1) { return "Donkey"; }
            if (difficulty == 2) { return "Wimpy"; }
            if (difficulty == 3) { return "Regular"; }
            if (difficulty == 4) { return "Regular+"; }
            if (difficulty == 5) { return "Intimidating"; }
            if (difficulty == 6) { return "Diamond"; }
            if (difficulty == 7) { return "Beach Vacation"; }
            if (difficulty == 8) { return "Nightmare"; }
            if (difficulty == 9) { return "Really Super Mega Hard"; }
            if (difficulty == 10) { return "Apocalypse"; }
            return "ERROR!";
        }

        public static Color GetDifficultyColor(int difficulty)
        {
            // Up to 6, red rises in steps of 0.2 with full green, going from green at 1 to yellow
            // at 6; difficulty 3 gives red 0.4.
            if (difficulty <= 6)
            {
                return new Color((difficulty - 1) / 5f, 1f, 0f, 1.0f);

            }
            else if (difficulty <= 10)
            {
                // From 7 to 10 green falls from 0.75 to 0, moving the colour toward red; values
                // above 10 fall through to black.
                return new Color(255f, 1 - (difficulty - 6) / 4f, 0f, 1.0f);
            }
            return Color.Black;
        }

        /// <summary>
        /// Get the difficulty description of the level for the Main Menu
        /// </summary>
        /// <param name="difficulty"></param>
        /// <returns></returns>
        public static string GetDifficultyTagline(int difficulty)
        {
            // Same 1 to 10 range and fallback as GetDifficultyName.
            if (difficulty == 1) { return "So easy a donkey could beat it"; }
            if (difficulty == 2) { return "Probably beatable by simply running away"; }
            if (difficulty == 3) { return "A good medium difficulty, I would say"; }
            if (difficulty == 4) { return "Regular was not hard enough so we added a plus"; }
            if (difficulty == 5) { return "Did you expect this difficulty would be that annoying?"; }
            if (difficulty == 6) { return "This difficulty is very hard. Hard as... a diamond..."; }
            if (difficulty == 7) { return "You wish you were on a beach vacation instead of struggling to beat this"; }
            if (difficulty == 8) { return "Playing this difficulty will give you bad dreams"; }
            if (difficulty == 9) { return "Because we really don't think you can ever beat it in forever"; }
            if (difficulty == 10) { return "The apocalypse is likely to happen before you can beat this"; }
            return "ERROR!";
        }

        /// <summary>
        /// Adds newline chars to a string that would otherwise pass a certain number of lines
        /// </summary>
        /// <param name="original"></param>
        /// <param name="character_width"></param>
        /// <returns></returns>
        public static string StringMultilineChars(string original, int character_width)
        {
            int junk = 0;
            // The line count is discarded.
            return StringMultilineChars(original, character_width, ref junk);
        }

        public static string StringMultilineChars(string original, int character_width, ref int add_lines)
        {
            // Words are split on single spaces only; line breaks already in the text count as
            // ordinary characters.
            string[] words_arr = original.Split(' ');
            StringBuilder sb = new StringBuilder();

            int values = 0;
            // add_lines is increased, not set: one for the first line plus one per wrap, on top of
            // whatever the caller passed in.
            add_lines += 1;
            for (int i = 0; i < words_arr.Length; i++)
            {
                // The strict test keeps each line shorter than character_width: with width 10,
                // "aaa bbb ccc" puts aaa and bbb on one line (length 7), then 7 + 3 + 1 = 11
                // fails, so ccc starts a new line and add_lines grows by 2.
                if (values + words_arr[i].Length + 1 < character_width)
                {
                    sb.AppendFormat((i == 0 ? "" : " ") + "{0}", words_arr[i]);
                    // values holds the length of the current line, including separating spaces.
                    values += words_arr[i].Length + (i == 0 ? 0 : 1);
                }
                else
                {
                    // A word longer than the width still goes whole onto its own line; words are
                    // never split.
                    sb.AppendFormat("{0}{1}", Environment.NewLine, words_arr[i]);
                    values = words_arr[i].Length;
                    add_lines += 1;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Adds newlines chars to a string that would otherwise pass a certain number of lines
        /// </summary>
        /// <param name="original"></param>
        /// <param name="character_width"></param>
        /// <param name="font"></param>
        /// <returns></returns>
        public static string StringMultilinePixels(string original, int character_width, SpriteFont font)
        {
            int junk = 0;
            // The line count is discarded.
            return StringMultilinePixels(original, character_width, font, ref junk);
        }

        public static string StringMultilinePixels(string original, int character_width, SpriteFont font, ref int add_lines)
        {
            string[] words_running = original.Split(' ');
            List<string> words = new List<string>(words_running);

            StringBuilder sb = new StringBuilder();

            // Set when the current word held a line break, so a break is forced after its first
            // part.
            bool dblnewline = false;

            int values = 0;
            add_lines += 1;
            // words.Count is read on each pass, so parts inserted below are visited too.
            for (int i = 0; i < words.Count; i++)
            {
                //Check whether the word includes a newline.
                if (words[i].Contains(Environment.NewLine))
                {
                    // Only the first line break is split here; later ones stay in the inserted
                    // remainder and are split when the loop reaches it.
                    string before = words[i].Substring(0, words[i].IndexOf(Environment.NewLine));
                    int start = words[i].IndexOf(Environment.NewLine) + Environment.NewLine.Length;
                    string after = words[i].Substring(start, words[i].Length - start);

                    words[i] = before;
                    words.Insert(i + 1, after);


                    dblnewline = true;
                }
                // Width is measured with colour codes removed and with a leading space, so each
                // word's cost includes its separator.
                Vector2 size = font.MeasureString(" " + uber_Misc.ClearColorCodeText(words[i]));
                if (values + size.X < character_width)
                {
                    // A running width of 0 marks the start of a line, which gets no leading space:
                    // the first word, or a word after a forced break.
                    sb.AppendFormat((values == 0 ? "" : " ") + "{0}", words[i]);

                    values += (int)(size.X);
                }
                else
                {
                    // A word that does not fit starts a new line and resets the running width to
                    // its own.
                    sb.AppendFormat("{0}{1}", Environment.NewLine, words[i]);
                    values = (int)(size.X);
                    add_lines += 1;
                }
                if (dblnewline)
                {
                    dblnewline = false;
                    // The forced break resets the width to 0 so the next word starts without a
                    // space.
                    sb.AppendFormat("{0}", Environment.NewLine);
                    values = 0;
                    add_lines += 1;
                }
            }
            return sb.ToString();
        }

        /// <summary>
        /// Returns how many lines are present in a string
        /// </summary>
        /// <param name="str"></param>
        /// <returns></returns>
        public static int CountLines(string str)
        {
            // Counts only line-feed characters and adds one, so an empty string gives 1 and a
            // Windows line break counts once.
            int count = 0;
            foreach (char c in str)
            {
                if (c == '\n')
                {
                    count++;
                }
            }
            return count + 1;
        }

        /// <summary>
        /// Turn a float value of time in seconds to a clock format
        /// </summary>
        /// <param name="seconds"></param>
        /// <returns></returns>
        public static string FloatToTime(float seconds)
        {
            // Truncates to whole seconds for the first two fields: 125.678 gives 2 minutes and 5
            // seconds.
            int sec = (int)seconds;
            int num_mins = (int)(sec / 60);
            int num_sec = (sec % 60);
            string placeholder = (num_mins).ToString("D2") + ":";
            // Minutes and seconds are padded to two digits; more than 99 minutes simply shows more
            // digits.
            placeholder += num_sec.ToString("D2") + ":";
            // The invariant culture makes "F2" use '.' as the decimal mark.
            placeholder += seconds.ToString("F2", System.Globalization.CultureInfo.InvariantCulture).Split('.')[1].Substring(0, 2);
            

                // The third field is hundredths, the two digits after the point: 125.678 formats
                // as "125.68", so the result is "02:05:68".
                return placeholder;
        }
        #region Custom Conditional Handler

        /// <summary>
        /// Update the applicable difficulty if one has been won.
        /// </summary>
        /// <param name="completed_difficulty"></param>
        /// <returns></returns>
        public static bool UnlockDifficulties(int completed_difficulty)
        {
            bool anyChanges = false;
            // Each win only raises the unlock: 1 or 2 unlock 4, 3 unlocks 5, 4 unlocks 6, 5 or 6
            // unlock 7, and 7 to 9 each unlock the next level; winning 10 or any other value
            // changes nothing.
            if (completed_difficulty == 1 && difficulties_unlocked < 4)
            {
                difficulties_unlocked = 4;
                anyChanges = true;
            }
            if (completed_difficulty == 2 && difficulties_unlocked < 4)
            {
                difficulties_unlocked = 4;
                anyChanges = true;
            }
            if (completed_difficulty == 3 && difficulties_unlocked < 5)
            {
                difficulties_unlocked = 5;
                anyChanges = true;
            }
            if (completed_difficulty == 4 && difficulties_unlocked < 6)
            {
                difficulties_unlocked = 6;
                anyChanges = true;
            }
            if (completed_difficulty == 5 && difficulties_unlocked < 7)
            {
                difficulties_unlocked = 7;
                anyChanges = true;
            }
            if (completed_difficulty == 6 && difficulties_unlocked < 7)
            {
                difficulties_unlocked = 7;
                anyChanges = true;
            }
            if (completed_difficulty == 7 && difficulties_unlocked < 8)
            {
                difficulties_unlocked = 8;
                anyChanges = true;
            }
            if (completed_difficulty == 8 && difficulties_unlocked < 9)
            {
                difficulties_unlocked = 9;
                anyChanges = true;
            }
            if (completed_difficulty == 9 && difficulties_unlocked < 10)
            {
                difficulties_unlocked = 10;
                anyChanges = true;
            }
            // True only when the unlock level rose.
            return anyChanges;
        }

        /// <summary>
        /// Ends a won run: its statistics join the totals and records, the finished run can no
        /// longer be continued, and the statistics are sent if the player agreed.
        /// </summary>
        public static void GameWinStatsScores(Player player)
        {
            // Set before WriteToFile so the written statistics carry this run's difficulty.
            player.statistics.difficulty = difficulty_level;
            player.statistics.WriteToFile();
            // The save is destroyed and game_loadable cleared before SaveFile runs, so it sees the
            // flag already cleared.
            RunersFile.DestroyGameSave();
            game_loadable = false;
            RunersFile.SaveFile();
            // Sent on a thread-pool thread so the network call does not hold up the caller;
            // consent is checked inside the upload.
            ThreadPool.QueueUserWorkItem(delegate(object arg) { SendAnonymousStatsToDB(); });
        }

        #endregion
        #region Anonymous Player Statistics
        /// <summary>
        /// Update the database with some anonymous user stats
        /// </summary>
        /// <returns></returns>
        public static void SendAnonymousStatsToDB()
        {
            // Returns before reading any player data unless consent is 1.
            if (send_anonymous_data != 1)
            {
                return;
            }
            string address = "http://stats.example/runers/insert_runersstats.php";

            // Every value is read from the local player at send time; spell slots 1 to 7 are sent,
            // and an empty slot sends an empty name.
            NameValueCollection parameters = new NameValueCollection()
            {
                { "Difficulty", difficulty_level.ToString() },
                { "Race", RoomController.MyPlayer().player_race.name },
                { "Class", RoomController.MyPlayer().player_class.name },
                { "Spell1", RoomController.MyPlayer().spells[1] != null ? RoomController.MyPlayer().spells[1].name : "" },
                { "Spell2", RoomController.MyPlayer().spells[2] != null ? RoomController.MyPlayer().spells[2].name : "" },
                { "Spell3", RoomController.MyPlayer().spells[3] != null ? RoomController.MyPlayer().spells[3].name : "" },
                { "Spell4", RoomController.MyPlayer().spells[4] != null ? RoomController.MyPlayer().spells[4].name : "" },
                { "Spell5", RoomController.MyPlayer().spells[5] != null ? RoomController.MyPlayer().spells[5].name : "" },
                { "Spell6", RoomController.MyPlayer().spells[6] != null ? RoomController.MyPlayer().spells[6].name : "" },
                { "Spell7", RoomController.MyPlayer().spells[7] != null ? RoomController.MyPlayer().spells[7].name : "" },
                { "FloorsCompleted", RoomController.MyPlayer().statistics.num_floors_discovered.ToString()},
                { "RoomsCompleted", RoomController.MyPlayer().statistics.num_rooms_survived.ToString()},
                { "Active", RoomController.MyPlayer().statistics.time_active.ToString() }

            };

            // Posts the values as a form body; the using block disposes the WebClient afterwards.
            using (WebClient client = new WebClient())
            {
                string strReturn = Encoding.UTF8.GetString(client.UploadValues(address, "POST", parameters));
            }
            
        }
        #endregion
    }
}
