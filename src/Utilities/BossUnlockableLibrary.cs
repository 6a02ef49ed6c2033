/*
 * Keeps a fixed table of 35 boss unlockable slots. BossUnlockableLibraryDefaults fills nine of
 * them with locked entries and leaves the rest null. BossUnlockableLibraryInit must run first,
 * after the DataLoader textures exist, because it creates the list and copies the icon references
 * as they stand at that moment. SetGlobalsBasedOnActive then reads slot 6's active flag to pick
 * the global life bar color. Code that indexes the list must expect null in slots that were never
 * filled.
 */
using Microsoft.Xna.Framework.Graphics;
using System.Collections.Generic;
namespace Runers.Utilities
{
    /// <summary>
    /// Display data and state for one unlockable. Title and description read ERROR until a defaults
    /// entry overwrites them, and active starts false.
    /// </summary>
    class BossUnlockable
    {
        public Progress progress;
        public string title = "ERROR";
        public string description = "ERROR";
        public Texture2D icon;
        public bool active = false;
    }

    static class BossUnlockableLibrary
    {

        /// <summary>
        /// Indexed by slot number 0 to 34. It is null until BossUnlockableLibraryInit runs, and
        /// slots left unfilled hold null afterwards.
        /// </summary>
        public static List<BossUnlockable> boss_unlockables; 

        public static void BossUnlockableLibraryInit()
        {
            // Setting the capacity alone leaves Count at 0, so the loop below adds 35 nulls.
            // Without them, every indexed assignment in the defaults would throw
            // ArgumentOutOfRangeException.
            boss_unlockables = new List<BossUnlockable>(35);
            for (int i = 0; i < 35; i++)
            {
                boss_unlockables.Add(null);
            }
            BossUnlockableLibraryDefaults();
        }

        /// <summary>
        /// Only slot 6, Colored Life Bar, affects the color. This must run after
        /// BossUnlockableLibraryInit, because before that the list and slot 6 do not exist.
        /// </summary>
        public static void SetGlobalsBasedOnActive()
        {
            if (boss_unlockables[6].active)
            {
                Globals.lifeBarColor = Microsoft.Xna.Framework.Color.Green;
            }
            else
            {
                Globals.lifeBarColor = Microsoft.Xna.Framework.Color.Red;
            }
        }

        public static void BossUnlockableLibraryDefaults()
        {
            // This variable is reused for every entry, but each block assigns it a new instance,
            // so no two slots share an object.
            BossUnlockable unlockable;

            //6
            unlockable = new BossUnlockable();
            // Every default starts Locked. The filled slots are 0, 6, 9, 11, 15, 18, 23, 24 and
            // 27. They are written out of numeric order, which has no effect because each block
            // writes to its own index.
            unlockable.progress = Progress.Locked;
            unlockable.title = "Colored Life Bar";
            unlockable.description = "Turns the life bar from a standard red into something a little less red.";
            unlockable.icon = DataLoader.rune_speed;
            boss_unlockables[6]=unlockable;

            //11
            unlockable = new BossUnlockable();
            unlockable.progress = Progress.Locked;
            unlockable.title = "Alternate Boss Music 2";
            unlockable.description = "An alternate song when fighting tier 2 bosses. In the style of a chip tune.";
            unlockable.icon = DataLoader.buff_icon_sleep;
            boss_unlockables[11] = unlockable;

            //0
            unlockable = new BossUnlockable();
            unlockable.progress = Progress.Locked;
            unlockable.title = "Water Toggle";
            unlockable.description = "A toggle that you can toggle for fun. That is all. Toggle. Toggle.";
            unlockable.icon = DataLoader.rune_water;
            boss_unlockables[0] = unlockable;

            //9
            unlockable = new BossUnlockable();
            unlockable.progress = Progress.Locked;
            unlockable.title = "Entropy Togglez";
            unlockable.description = "A toggle that you can toggle for fun. That is all. Toggle. Toggle.";
            unlockable.icon = DataLoader.rune_entropy;
            boss_unlockables[9] = unlockable;

            //18
            unlockable = new BossUnlockable();
            unlockable.progress = Progress.Locked;
            unlockable.title = "Light Toggling!";
            unlockable.description = "A toggle that you can toggle for fun. That is all. Toggle. Toggle.";
            unlockable.icon = DataLoader.rune_light;
            boss_unlockables[18] = unlockable;

            //15
            unlockable = new BossUnlockable();
            unlockable.progress = Progress.Locked;
            unlockable.title = "Toggling Ur Mind";
            unlockable.description = "A toggle that you can toggle for fun. That is all. Toggle. Toggle.";
            unlockable.icon = DataLoader.rune_mind;
            boss_unlockables[15] = unlockable;

            //24
            unlockable = new BossUnlockable();
            unlockable.progress = Progress.Locked;
            unlockable.title = "Shocking Toggle";
            unlockable.description = "A toggle that you can toggle for fun. That is all. Toggle. Toggle.";
            unlockable.icon = DataLoader.rune_shock;
            boss_unlockables[24] = unlockable;

            //23
            unlockable = new BossUnlockable();
            unlockable.progress = Progress.Locked;
            unlockable.title = "Rock Hard Toggle";
            unlockable.description = "A toggle that you can toggle for fun. That is all. Toggle. Toggle.";
            unlockable.icon = DataLoader.rune_earth;
            boss_unlockables[23] = unlockable;

            //27
            unlockable = new BossUnlockable();
            unlockable.progress = Progress.Locked;
            unlockable.title = "Evil Toggle";
            unlockable.description = "A toggle that you can toggle for fun. That is all. Toggle. Toggle.";
            unlockable.icon = DataLoader.rune_dark;
            boss_unlockables[27] = unlockable;
        }
    }
}
