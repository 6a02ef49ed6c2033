/*
 * Holds the global achievement table as a static list of 100 slots indexed by achievement id, with
 * unused slots left null. AchievementLibraryInit must run first: it builds the slots and calls
 * AchievementLibraryDefaults, which resets the point totals and fills slots 0 to 3 with unachieved
 * entries, adding each one's points to the total. The counting methods skip null slots, and
 * AchieveAchievement completes one slot. CheckAndAwardAchievements walks a conditional manager and
 * removes conditionals that were satisfied once and carry ids 0 to 4.
 */
using System;
using System.Collections.Generic;
using Runers.Objects;
using static Runers.Utilities.Enums;

namespace Runers.Utilities
{
    static class AchievementLibrary
    {
        /// <summary>
        /// Null until AchievementLibraryInit runs; a slot's index is the achievement id.
        /// </summary>
        public static List<Achievement> achievements;

        public static int totalAchievementPoints;
        /// <summary>
        /// Reset to 0 by AchievementLibraryDefaults; no method in this class adds to it.
        /// </summary>
        public static int totalAchievementPointsEarned;

        public static void AchievementLibraryInit()
        {
            achievements = new List<Achievement>(100);
            // Padding with nulls makes Count 100, so the indexer can assign slots by id; it throws
            // for any index at or above Count.
            for (int i = 0; i < 100; i++)
                achievements.Add(null);
            AchievementLibraryDefaults();
        }

        public static int CountCompleted()
        {
            int return_int = 0;
            // Scans all 100 slots; null ones count as neither completed nor existing.
            for (int i = 0; i < achievements.Count; i++)
            {
                if (achievements[i] == null)
                    continue;
                if (achievements[i].achieved)
                    return_int++;
            }
            return return_int;
        }

        public static int CountTotal()
        {
            int return_int = 0;
            for (int i = 0; i < achievements.Count; i++)
            {
                if (achievements[i] == null)
                    continue;
                // With only the defaults loaded, this returns 4.
                return_int++;
            }
            return return_int;
        }

        public static void AchievementLibraryDefaults()
        {
            // Resetting first means calling this again replaces entries without counting their
            // points twice.
            totalAchievementPoints = 0;
            totalAchievementPointsEarned = 0;

            Achievement buffer = new Achievement();
            buffer.achieved = false;
            buffer.name = "First Timer";
            buffer.points = 5;
            // After all four entries at 5 points each, the total is 20.
            totalAchievementPoints += buffer.points;
            buffer.secretAchievement = false;
            buffer.description = "Combine your first rune.";
            buffer.icon = DataLoader.achievement_icon_firsttimer;
            buffer.category = AchievementCategory.Runes;
            buffer.progress = 0;
            buffer.max = 1;
            achievements[0] = buffer;

            buffer = new Achievement();
            buffer.achieved = false;
            buffer.name = "Double Trouble";
            buffer.points = 5;
            totalAchievementPoints += buffer.points;
            buffer.secretAchievement = false;
            buffer.description = "Combine your first double spell.";
            buffer.icon = DataLoader.achievement_icon_firsttimer;
            buffer.category = AchievementCategory.Spells;
            buffer.progress = 0;
            buffer.max = 1;
            achievements[1] = buffer;

            buffer = new Achievement();
            buffer.achieved = false;
            buffer.name = "Music Box";
            buffer.points = 5;
            totalAchievementPoints += buffer.points;
            buffer.secretAchievement = false;
            buffer.description = "Listen to 3 songs in sound test.";
            buffer.icon = DataLoader.achievement_icon_firsttimer;
            buffer.category = AchievementCategory.General;
            buffer.progress = 0;
            // Progress must reach 3, one per song.
            buffer.max = 3;
            achievements[2] = buffer;

            buffer = new Achievement();
            buffer.achieved = false;
            buffer.name = "It's simple...";
            buffer.points = 5;
            totalAchievementPoints += buffer.points;
            buffer.secretAchievement = false;
            buffer.description = "Kill the bat.";
            buffer.icon = DataLoader.achievement_icon_firsttimer;
            buffer.category = AchievementCategory.Story;
            buffer.progress = 0;
            buffer.max = 1;
            achievements[3] = buffer;
        }

        /// <summary>
        /// Marks one achievement as done, at full progress.
        /// </summary>
        public static void AchieveAchievement(Enums.MasterAchievementList id)
        {
            // Ids at or past the list's Count give null and are ignored, as are slots that were
            // never filled.
            Achievement a = (int)id < achievements.Count ? achievements[(int)id] : null;
            if (a != null)
            {
                // Progress jumps straight to max, so Music Box goes to 3 of 3.
                a.progress = a.max;
                a.achieved = true;
            }
        }

        public static void LoadUnfinishedGameScreenAchievements()
        {
        }

        public static void CheckAndAwardAchievements(int achievement_manager_index)
        {
            // The index must be valid in the global conditional handler's managers.
            ConditionalManager manager = Globals.conditional_handler.managers[achievement_manager_index];
            for (int i = 0; i < manager.conditionals.Count; i++)
            {
                Conditional conditional = manager.conditionals[i];
                // Conditionals not yet satisfied stay in the list for a later call.
                if (!conditional.satisfied_once)
                    continue;

                // First Timer
                if (conditional.achievement_id == 0)
                {
                    // RemoveAt shifts later items down by one, so i is stepped back to read the
                    // item that moved into this index. After removing index 2, i becomes 1, and
                    // the loop's increment returns it to 2.
                    manager.conditionals.RemoveAt(i);
                    i--;
                    continue;
                }
                // Double Trouble
                else if (conditional.achievement_id == 1)
                {
                    manager.conditionals.RemoveAt(i);
                    i--;
                    continue;
                }
                // Music Box
                else if (conditional.achievement_id == 2)
                {
                    manager.conditionals.RemoveAt(i);
                    i--;
                    continue;
                }
                // Its Simple
                else if (conditional.achievement_id == 3)
                {
                    manager.conditionals.RemoveAt(i);
                    i--;
                    continue;
                }
                else if (conditional.achievement_id == 4)
                {
                    manager.conditionals.RemoveAt(i);
                    i--;
                    continue;
                }
            }
        }
    }
}
