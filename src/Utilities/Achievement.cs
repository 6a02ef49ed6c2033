using System;
using Microsoft.Xna.Framework.Graphics;
using static Runers.Utilities.Enums;

namespace Runers.Utilities
{
    /// <summary>
    /// One entry of AchievementLibrary.achievements. Once achieved it is queued in
    /// Globals.achievedAchievements, and GameScreen.PostDraw shows it as a pop-up.
    /// </summary>
    public class Achievement
    {
        public string name = "";
        public string description = "";
        public Texture2D icon;
        public AchievementCategory category;
        public int points;
        public bool secretAchievement;
        public bool achieved;
        /// <summary>
        /// Steps done so far toward max, for achievements that take several steps.
        /// </summary>
        public int progress;
        public int max = 1;
        /// <summary>
        /// Game time at which the pop-up was first drawn; zero until then.
        /// </summary>
        public TimeSpan achievedUiCreated = TimeSpan.Zero;
    }
}
