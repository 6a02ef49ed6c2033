/*
 * Holds one leaderboard entry's name, rank and score; name starts as an empty string rather than
 * null.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    class LeaderboardInfo
    {
        public string name = "";
        public int rank;
        public int score;
    }
}
