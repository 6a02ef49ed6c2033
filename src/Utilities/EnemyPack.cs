/*
 * Describes one group of enemies as plain data: a list of enemy kinds, a separate list of integer
 * amounts, a name, a difficulty, a level range held as a Point, and the tilesets it may appear in.
 */
using System.Collections.Generic;
using Runers.Objects;
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    public class EnemyPack
    {
        public string name { get; set; }
        public List<Enums.MasterEnemyList> enemies { get; set; }
        public List<int> amounts { get; set; }
        public int difficulty { get; set; }
        public Point level_range { get; set; }
        public Enums.Tilesets available_tilesets { get; set; }

        /// <summary>
        /// Starts with empty lists, an empty name, zeroes and no tilesets, so no member is null.
        /// </summary>
        public EnemyPack()
        {
            enemies = new List<Enums.MasterEnemyList>();
            amounts = new List<int>();
            name = "";
            difficulty = 0;
            level_range = new Point(0, 0);
            available_tilesets = Enums.Tilesets.None;
        }

    }
}
