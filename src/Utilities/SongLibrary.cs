/*
 * Builds a table of music tracks indexed by slot number and picks a slot for a boss fight or a
 * screen. SongLibraryInit must run before those slots are read, since it fills the list with
 * twenty null slots and then assigns tracks by index; slots 18 and 19 stay null. The two lookup
 * methods return only slot numbers, so callers read path and volume from songs themselves. Slots 0
 * and 13 use the same asset path at different volumes.
 */
using System.Collections.Generic;
using Runers.ScreenSystem;

namespace Runers.Utilities
{
    /// <summary>
    /// One track entry. Every assigned slot sets path and volume, while title, description and
    /// artist are set only for slots 0 and 1.
    /// </summary>
    class RunersSong
    {
        public string title;
        public string description;
        public float volume;
        public string artist;
        public string path;
    }
    /// <summary>
    /// This class handles the code needed to select a song per situation
    /// </summary>
    static class SongLibrary
    {
        public static List<RunersSong> songs;

        /// <summary>
        /// This is called in Initialize and initializes the global song cache
        /// </summary>
        public static void SongLibraryInit()
        {

            // Setting a capacity leaves Count at zero, so the loop adds twenty nulls to make
            // indexes 0 to 19 assignable; assigning past Count would throw.
            songs = new List<RunersSong>(20);

            for (int i = 0; i < 20; ++i)
            {
                songs.Add(null);
            }

            RunersSong song=null;

            #region quest/main music
            song = new RunersSong()
            {
                title = "Menu",
                description = "Main menu music played throughout all of the non-game menus.",
                artist = "Jordan Vale",
                path = "music/I3-2",
                volume = 0.26f
            };
            songs[1] = song;

            song = new RunersSong()
            {
                title = "Logo",
                description = "Song played during the logo screen.",
                artist = "Jordan Vale",
                path = "music/232",
                volume = 0.17f
            };
            songs[0] = song;
            #endregion

            #region in library
            // Slots 2 to 10 are the adventure tracks that GetSong maps tilesets onto, all at
            // volume 0.15.
            song = new RunersSong()
            {
                path = "music/I28",
                volume = 0.15f
            };
            songs[2] = song;

            song = new RunersSong()
            {
                path = "music/I22",
                volume = 0.15f
            };
            songs[3] = song;

            song = new RunersSong()
            {
                path = "music/I21",
                volume = 0.15f
            };
            songs[4] = song;

            song = new RunersSong()
            {
                path = "music/I18",
                volume = 0.15f
            };
            songs[5] = song;

            song = new RunersSong()
            {
                path = "music/e10",
                volume = 0.15f
            };
            songs[6] = song;

            song = new RunersSong()
            {
                path = "music/I1",
                volume = 0.15f
            };
            songs[7] = song;

            song = new RunersSong()
            {
                path = "music/I31",
                volume = 0.15f
            };
            songs[8] = song;

            song = new RunersSong()
            {
                path = "music/I30",
                volume = 0.15f
            };
            songs[9] = song;

            song = new RunersSong()
            {
                path = "music/I8",
                volume = 0.15f
            };
            songs[10] = song;
            #endregion
            #region boss battles
            song = new RunersSong()
            {
                volume = 0.2f,
                path = "music/H6"
            };
            songs[11] = song;
            song = new RunersSong()
            {
                volume = 0.2f,
                path = "music/I15"
            };
            songs[12] = song;
            song = new RunersSong()
            {
                volume = 0.2f,
                path="music/I26"
            };
            // Slot 17 is assigned here, out of sequence, because it is one of the boss tracks
            // returned by GetSongBoss.
            songs[17] = song;
            #endregion

            #region Challenges
            song = new RunersSong()
            {
                path = "music/232",
                volume = 0.18f
            };
            songs[13] = song; 
            #endregion

            #region trash mobs

            song = new RunersSong()
            {
                path = "music/H10",
                volume = 0.18f
            };
            songs[14] = song;
            song = new RunersSong()
            {
                path = "music/I9",
                volume=0.18f
            };
            songs[15] = song; 
            #endregion

            #region post game challenge

            // Slot 16 takes the place of slot 12 for the second boss tier once boss unlockable 11
            // is active.
            song = new RunersSong()
            {
                path = "music/osi2atom_super5",
                volume = 0.18f

            };
            songs[16] = song;
            #endregion
        }

        /// <summary>
        /// Maps each boss to a slot by tier. Speed1, Water1 and Entropy1 give 11. Mind2, Fire2 and
        /// Light2 give 16 when boss unlockable 11 is active, else 12. Shock3, Earth3 and Dark3 give
        /// 17. Any other boss is reported through Globals.ERROR and falls back to slot 13.
        /// </summary>
        public static int GetSongBoss(Enums.MasterBossList boss)
        {
            if (boss == Enums.MasterBossList.Speed1 || boss == Enums.MasterBossList.Water1 || boss == Enums.MasterBossList.Entropy1)
            {
                return 11;
            }
            else if (boss == Enums.MasterBossList.Mind2 || boss == Enums.MasterBossList.Fire2 || boss == Enums.MasterBossList.Light2)
            {
                if (BossUnlockableLibrary.boss_unlockables[11].active == true)
                    return 16;
                else
                    return 12;
            }
            else if (boss == Enums.MasterBossList.Shock3 || boss == Enums.MasterBossList.Earth3 || boss == Enums.MasterBossList.Dark3)
            {
                return 17;
            }
            Globals.ERROR("Unable to get song for boss fight " + boss.ToString());
            return 13;
        }
        /// <summary>
        /// Challenge and Tutorial screens share slot 13. Adventure screens pick slots 2 to 10 by
        /// tileset flag, and unlisted tilesets fall back to slot 2. The tileset is read only for
        /// Adventure screens, so other screen types never touch it.
        /// </summary>
        public static int GetSong(PhysicsGameScreen.PhysicsScreenType screen_type, Tileset tileset)
        {
            if (screen_type == PhysicsGameScreen.PhysicsScreenType.Challenge)
            {
                return 13;
            }
            else if (screen_type == PhysicsGameScreen.PhysicsScreenType.Tutorial)
            {
                return 13;
            }
            else if (screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure)
            {
                if (tileset.flag == Enums.Tilesets.Cave)
                    return 2;
                else if (tileset.flag == Enums.Tilesets.Mine)
                    return 3;
                else if (tileset.flag == Enums.Tilesets.RootCave)
                    return 4;
                else if (tileset.flag == Enums.Tilesets.Ice)
                    return 5;
                else if (tileset.flag == Enums.Tilesets.Fire)
                    return 6;
                else if (tileset.flag == Enums.Tilesets.Ruin1)
                    return 7;
                else if (tileset.flag == Enums.Tilesets.Infernal)
                    return 8;
                else if (tileset.flag == Enums.Tilesets.EvilAltar)
                    return 9;
                else if (tileset.flag == Enums.Tilesets.NetherRealm)
                    return 10;
                else
                    return 2;
            }

            // Any other screen type gets slot 0, the logo track.
            return 0;
        }
    }
}
