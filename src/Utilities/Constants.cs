/*
 * Collects fixed values shared across the game: version text, chat and status size limits, data
 * and save file locations, large sentinel numbers, player and rune color palettes, difficulty
 * names with taglines, enemy scaling factors, experience thresholds and spell timing values. Every
 * member is either a const or a static field, read directly through the class name.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Utilities
{
    class Constants
    {
        /// <summary>
        /// Being const, this value is baked into every assembly that reads it, so those assemblies
        /// must be rebuilt to pick up a new value.
        /// </summary>
        public const string VERSION = "0.0.2.0";
        public const string VERSION_DATE = "01/16/2014";

        //List all constants here
        public const int
            MAX_NETWORK_CHAT_SIZE = 255,
            MAX_USERNAME_SIZE = 16,					// must be less than MAX_NETWORK_CHAT_SIZE - (length of " : ")
            MAX_CHAT_ENTRY_SIZE = MAX_NETWORK_CHAT_SIZE + MAX_USERNAME_SIZE + 1,
            MAX_STATUS_TEXT_SIZE = 12;
        /// <summary>
        /// This string is six characters long, which fits within MAX_STATUS_TEXT_SIZE of 12.
        /// </summary>
        public const string HIDE_STATUS_TEXT = "!d#gH8";

        public const int RUNE_MOD_STRING_LENGTH = 20;

        /// <summary>
        /// Folder prefixes end in a slash and extensions begin with a dot, so a file location is
        /// built as path + name + extension, for example saves/ followed by the name and then .rs.
        /// </summary>
        public const string PATH_STATS = "data/";
        public const string EXTENSION_STATS = ".px";
        public const string PATH_SAVES = "saves/";
        public const string EXTENSION_SAVES = ".rs";


        /// <summary>
        /// 2147000000 is 483,647 below int.MaxValue (2147483647), so it fits in an int; BIG_FLOAT
        /// holds the same figure as a float.
        /// </summary>
        public const int BIG_INT = 2147000000;
        public const float BIG_FLOAT = 2147000000f;



        /// <summary>
        /// Both player palettes hold 11 colors, so any index from 0 to 10 is valid in this array
        /// and in PLAYER_COLORS_HIGHLIGHT.
        /// </summary>
        public static Color[] PLAYER_COLORS = {
                    //Darker colors (mainly used for the text color, copyrect color)
                   Color.Red, Color.Blue, Color.Teal, Color.Purple, 
                   Color.Yellow, Color.Orange, Color.Pink, Color.LightBlue, 
                   Color.DarkGreen, Color.Brown, Color.Violet
                };
        public static Color[] PLAYER_COLORS_HIGHLIGHT = {
                    //Lighter colors (mainly used for the content color, frame color)
                    Color.PaleVioletRed, Color.CornflowerBlue, Color.LimeGreen, Color.Lavender, 
                    Color.LightYellow, Color.Orchid, Color.LightPink, Color.SkyBlue,
                    Color.ForestGreen, Color.SandyBrown, Color.OldLace
                };

        /// <summary>
        /// The XNA byte constructor takes red, green and blue from 0 to 255 with full alpha; the
        /// highlight color adds 40 to the red and green of the normal paper color.
        /// </summary>
        public static Color COLOR_PAPER_NORMAL = new Color(30, 30, 30);
        public static Color COLOR_PAPER_HIGHLIGHT = new Color(70, 70, 30);

        public static Color COLORTEXT_NUMBER_GREEN = new Color(30, 90, 20);
        /// <summary>
        /// Swaps the red and green components of the green number color, keeping blue at 20.
        /// </summary>
        public static Color COLORTEXT_NUMBER_RED = new Color(90, 30, 20);

        
        /// <summary>
        /// Ten colors, so valid indices run from 0 to 9.
        /// </summary>
        public static Color[] RUNE_COLORS = {
                   Color.CornflowerBlue, Color.DarkRed, Color.Gray, Color.Brown, 
                   Color.OliveDrab, Color.Pink, Color.Gold, Color.DimGray,
                   Color.GhostWhite, Color.Indigo
                };

        /// <summary>
        /// The ten difficulty levels are numbered 1 to 10 in these names, and each name pairs with
        /// the tagline carrying the same number.
        /// </summary>
        public const string DIFFICULTY_NAME_1 = "Donkey";
        public const string DIFFICULTY_TAGLINE_1 = "So easy a donkey could beat it";
        public const string DIFFICULTY_NAME_2 = "Wimpy";
        public const string DIFFICULTY_TAGLINE_2 = "Probably beatable by simply running away";
        public const string DIFFICULTY_NAME_3 = "Regular";
        public const string DIFFICULTY_TAGLINE_3 = "A good medium difficulty, I would say";
        public const string DIFFICULTY_NAME_4 = "Regular+";
        public const string DIFFICULTY_TAGLINE_4 = "Regular was not hard enough so we added a plus";
        public const string DIFFICULTY_NAME_5 = "Intimidating";
        public const string DIFFICULTY_TAGLINE_5 = "Did you expect this difficulty would be that annoying?";
        public const string DIFFICULTY_NAME_6 = "Diamond";
        public const string DIFFICULTY_TAGLINE_6 = "This difficulty is very hard. Hard as... a diamond...";
        public const string DIFFICULTY_NAME_7 = "Beach Vacation";
        public const string DIFFICULTY_TAGLINE_7 = "You wish you were on a beach vacation instead of struggling to beat this";
        public const string DIFFICULTY_NAME_8 = "Nightmare";
        public const string DIFFICULTY_TAGLINE_8 = "Playing this difficulty will give you bad dreams";
        public const string DIFFICULTY_NAME_9 = "Really Super Mega Hard";
        public const string DIFFICULTY_TAGLINE_9 = "Because we really don't think you can ever beat it in forever";
        public const string DIFFICULTY_NAME_10 = "Apocalypse";
        public const string DIFFICULTY_TAGLINE_10 = "The apocalypse is likely to happen before you can beat this";
        public const float ENEMY_DROP_MULTIPLIER_MULTIPLAYER = 0.2f;
        public const float ENEMY_HP_PLAYER_MULTIPLIER = 1.0f;
        public const float ENEMY_HP_PER_DIFFICULTY = 0.2f;

        /// <summary>
        /// Thirteen thresholds. The gap between the first five grows by 50 at each step (350, 400,
        /// 450, 500), and from the fifth entry on, every value is 2000.
        /// </summary>
        public static float[] EXPERIENCE_LEVELS = new float[] { 
            300, 650, 1050, 1500, 2000, 2000, 2000, 2000, 2000, 2000, 2000, 2000, 2000 };

        public const float MAX_INSTANT_TARGET_RANGE = 3.0f,
                           BUFFPLACER_BUFFER_TIME = 0.66f,
                           BEAM_BUFFER_TIME = 0.2f;
    }
}
