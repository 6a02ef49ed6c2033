/*
 * Holds game-wide static state: one id counter for each object kind and the list of players.
 * InitGame sets the level to 1, resets every counter and creates an empty player list. MyPlayer
 * returns null until that list exists and holds a player.
 */
using System.Collections.Generic;
using Runers.Utilities;

namespace Runers.Objects
{
    static class RoomController
    {
        /// <summary>
        /// Each counter starts at 1, and its Next method increments before returning, so the first
        /// id issued after a reset is 2.
        /// </summary>
        static int next_player_unique_instance_id = 1;
        static int next_enemy_unique_instance_id = 1;
        static int next_bullet_unique_instance_id = 1;
        static int next_spell_unique_instance_id = 1;
        static int next_destructible_unique_instance_id = 1;
        static int next_pickup_unique_instance_id = 1;
        static int next_buff_unique_instance_id = 1;
        static int next_buffplacer_unique_instance_id = 1;


        /// <summary>
        /// Null until InitGame runs.
        /// </summary>
        public static List<Player> players;

        /// <summary>
        /// Each Next method increments, then returns the new value. After a reset the first call
        /// gives 2 and the second gives 3. Nothing checks for overflow, so in default unchecked
        /// arithmetic a counter wraps to negative values after int.MaxValue.
        /// </summary>
        public static int NextPlayerUniqueID()              { next_player_unique_instance_id++;         return next_player_unique_instance_id; }
        public static int NextEnemyUniqueID()               { next_enemy_unique_instance_id++;          return next_enemy_unique_instance_id; }
        public static int NextBulletUniqueID()              { next_bullet_unique_instance_id++;         return next_bullet_unique_instance_id; }
        public static int NextSpellUniqueID()               { next_spell_unique_instance_id++;          return next_spell_unique_instance_id; }
        public static int NextDestructibleUniqueID()        { next_destructible_unique_instance_id++;   return next_destructible_unique_instance_id; }
        public static int NextPickupUniqueID()              { next_pickup_unique_instance_id++;         return next_pickup_unique_instance_id; }
        public static int NextBuffUniqueID()                { next_buff_unique_instance_id++;           return next_buff_unique_instance_id; }
        public static int NextBuffPlacerUniqueID()          { next_buffplacer_unique_instance_id++;     return next_buffplacer_unique_instance_id; }

        /// <summary>
        /// Ids issued after a reset can repeat ids issued before it.
        /// </summary>
        public static void ResetUniqueIDs()
        {
            next_player_unique_instance_id = 1;
            next_enemy_unique_instance_id = 1;
            next_bullet_unique_instance_id = 1;
            next_spell_unique_instance_id = 1;
            next_destructible_unique_instance_id = 1;
            next_pickup_unique_instance_id = 1;
            next_buff_unique_instance_id = 1;
            next_buffplacer_unique_instance_id = 1;
        }

        /// <summary>
        /// Replaces the player list, so any earlier players are dropped from it.
        /// </summary>
        public static void InitGame()
        {
            Globals.current_level = 1;
            ResetUniqueIDs();

            players = new List<Player>();
        }

        /// <summary>
        /// The first player in the list is the one returned. The result is null if InitGame has not
        /// run or no player has been added.
        /// </summary>
        public static Player MyPlayer() { return players == null || players.Count == 0 ? null : players[0]; }
    }
}
