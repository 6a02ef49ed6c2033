using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Xunit;

// The game keeps its state in statics and its files (saves/, data/, logs/, Content/config.ini)
// under the working folder, which these tests change, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Runers.Tests
{
    /// <summary>The start, the main menu and what it leads to: statistics, options, profiles, the
    /// statistics upload and the crash report.</summary>
    public class MenuTests : IDisposable
    {
        readonly string home = Environment.CurrentDirectory;
        readonly string dir = Directory.CreateTempSubdirectory("runers-menu").FullName;

        public MenuTests()
        {
            // Each test works in a folder of its own, as the game does in its output folder.
            Environment.CurrentDirectory = dir;
            Directory.CreateDirectory("Content");
            Globals.game_filename = "";
        }

        public void Dispose()
        {
            Environment.CurrentDirectory = home;
            Directory.Delete(dir, true);
        }

        internal static void LoadProfileLibraries()
        {
            if (MasterSpellObject.master_spell_list.Count == 0)
                SpellBulletLibrary.InitializeSpellBulletLibrary();
            AchievementLibrary.AchievementLibraryInit();
            ChallengeLibrary.ChallengeLibraryInit();
            BossUnlockableLibrary.BossUnlockableLibraryInit();
        }

        static SpellData FirstSpell()
        {
            return MasterSpellObject.master_spell_list.First(s => s != null && s.rune1 != Enums.Runes.none);
        }

        /// <summary>
        /// With a saved profile the start goes from the logo and loading screens to the main menu,
        /// whose counts are the profile's, and asks once about the statistics upload; from there
        /// Statistics shows the saved games and copies them to the clipboard.
        /// </summary>
        [Fact]
        public void StartReachesTheMainMenuAndItsStatisticsCopyToTheClipboard()
        {
            LoadProfileLibraries();
            Globals.game_filename = "Tester";
            RunersFile.NewGameFile();
            FirstSpell().discovered = true;
            RunersFile.SaveFile();
            for (int i = 1; i <= 2; i++)
                new PlayerStats { num_enemy_hits = 10 * i }.WriteToFile();
            Globals.send_anonymous_data = -1;

            using (FarseerPhysicsGame game = new FarseerPhysicsGame())
            {
                ScreenManager sm = game.ScreenManager;
                string clipboard = null;
                Steps.Run(game,
                    () => sm.GetScreens().Any(s => s is MainMenuScreen) && sm.Loading_Screen == null,
                    () =>
                    {
                        Assert.DoesNotContain(sm.GetScreens(), s => s is FileSelectionScreen);
                        Assert.Equal(1, SpellBulletLibrary.CountCompleted());
                        Assert.True(SpellBulletLibrary.CountTotal() > 1 && ChallengeLibrary.CountTotal(-1) > 0 && AchievementLibrary.CountTotal() > 0);
                        // The question about the upload; the answer is kept in the settings.
                        PopUpDialogScreen question = (PopUpDialogScreen)sm.GetScreens().Single(s => s is PopUpDialogScreen);
                        question.OnAccept(question, EventArgs.Empty);
                        Assert.Contains("send_anonymous_data=1", File.ReadAllLines("Content/config.ini"));
                        sm.AddScreen(new StatisticsScreen());
                        return true;
                    },
                    () =>
                    {
                        StatisticsScreen statistics = (StatisticsScreen)sm.GetScreens().Last();
                        typeof(StatisticsScreen).GetMethod("ExportClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(statistics, new object[] { null, EventArgs.Empty });
                        clipboard = (string)System.Windows.Clipboard.GetData(System.Windows.DataFormats.Text);
                        // A profile with no saved games: the History tab's export copies nothing.
                        Globals.game_filename = "Nobody";
                        sm.AddScreen(new StatisticsScreen());
                        return true;
                    },
                    () =>
                    {
                        StatisticsScreen statistics = (StatisticsScreen)sm.GetScreens().Last();
                        foreach (string handler in new[] { "HistoryClicked", "ExportClicked" })
                            typeof(StatisticsScreen).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(statistics, new object[] { null, EventArgs.Empty });
                        Assert.Equal(clipboard, (string)System.Windows.Clipboard.GetData(System.Windows.DataFormats.Text));
                        return true;
                    });
                Assert.Contains("* Tester Alltime:", clipboard);
                Assert.Contains("Enemies Hit: 30", clipboard);
                Assert.Contains("Total Games Played: 2", clipboard);
            }
        }

        /// <summary>
        /// The statistics file adds each game to the totals, keeps the best of each in the records
        /// and lists the games; a run still being played stays out of them.
        /// </summary>
        [Fact]
        public void StatisticsKeepTotalsRecordsAndHistory()
        {
            Globals.game_filename = "Tester";
            new PlayerStats { num_enemy_hits = 5, num_flawless_rooms_peak = 4 }.WriteToFile();
            new PlayerStats { num_enemy_hits = 7, num_flawless_rooms_peak = 2 }.WriteToFile();
            new PlayerStats { num_enemy_hits = 100, state = PlayerStats.State.IncompleteResumable }.WriteToFile();

            PlayerStats alltime = new PlayerStats(), records = new PlayerStats();
            List<PlayerStats> history = new List<PlayerStats>();
            PlayerStats.LoadStatisticsFile(ref alltime, ref records, ref history);
            Assert.Equal(12, alltime.num_enemy_hits);
            Assert.Equal(2, alltime.total_games);
            // A peak is the best of the games, in the totals as in the records.
            Assert.Equal(4, alltime.num_flawless_rooms_peak);
            Assert.Equal(4, records.num_flawless_rooms_peak);
            Assert.Equal(new[] { 5, 7 }, history.Select(h => h.num_enemy_hits));
        }

        /// <summary>
        /// The options (video, sound, controls, performance mode, language) are written to
        /// Content/config.ini and read back from it at the next start.
        /// </summary>
        [Fact]
        public void OptionsAreSavedToTheConfigFileAndReadBack()
        {
            Globals.game_filename = "Tester";
            Globals.video_resolution = OptionsMenuScreen.Resolutions.r800x450;
            Globals.video_fullscreen = true;
            Globals.performance_mode = true;
            Globals.music_volume = 0.3f;
            Globals.sfx_enabled = false;
            Globals.key_up = Keys.I;
            Globals.language = "German";
            Globals.showRangeOnSpellHoverColor = new Color(10, 20, 30, 40);
            Assert.True(uber_Misc.saveConfig("Content/config.ini"));

            Globals.game_filename = "";
            Globals.video_resolution = OptionsMenuScreen.Resolutions.r1280x720;
            Globals.video_fullscreen = false;
            Globals.performance_mode = false;
            Globals.music_volume = 1;
            Globals.sfx_enabled = true;
            Globals.key_up = Keys.W;
            Globals.language = "";
            Globals.showRangeOnSpellHoverColor = Color.Black;
            uber_Misc.loadConfig("Content/config.ini");

            Assert.Equal("Tester", Globals.game_filename);
            Assert.Equal(OptionsMenuScreen.Resolutions.r800x450, Globals.video_resolution);
            Assert.True(Globals.video_fullscreen && Globals.performance_mode && !Globals.sfx_enabled);
            Assert.Equal(0.3f, Globals.music_volume, 3);
            Assert.Equal(Keys.I, Globals.key_up);
            Assert.Equal("German", Globals.language);
            Assert.Equal(new Color(10, 20, 30, 40), Globals.showRangeOnSpellHoverColor);
            Globals.language = "";
        }

        /// <summary>
        /// A profile is saved as saves/NAME.rs and picked back with its progress; picking a
        /// profile that is not there (deleted since) leaves none loaded.
        /// </summary>
        [Fact]
        public void ProfileIsSavedAsSavesNameRsAndPickedBack()
        {
            LoadProfileLibraries();
            Globals.game_filename = "Tester";
            RunersFile.NewGameFile();
            Globals.first_time = false;
            Globals.difficulties_unlocked = 5;
            FirstSpell().discovered = true;
            RunersFile.SaveFile();
            Assert.True(File.Exists("saves/Tester.rs"));

            RunersFile.NewGameFile();
            Assert.True(RunersFile.LoadFile("Tester"));
            Assert.True(Globals.file_loaded && !Globals.first_time && FirstSpell().discovered);
            Assert.Equal(5, Globals.difficulties_unlocked);
            Assert.Equal("Tester", Globals.game_filename);

            Assert.False(RunersFile.LoadFile("Nobody"));
            Assert.False(Globals.file_loaded);
            Assert.Equal("", Globals.game_filename);
        }

        /// <summary>
        /// Once the player agreed, a finished run's difficulty, race, class, spells and progress
        /// are posted as a form to the statistics address (taken here by a local listener standing
        /// in as the web proxy); without the player's yes nothing is sent.
        /// </summary>
        [Fact]
        public void StatisticsUploadPostsTheRunOnlyAfterThePlayerAgreed()
        {
            if (MasterSpellObject.master_spell_list.Count == 0)
                SpellBulletLibrary.InitializeSpellBulletLibrary();
            RaceLibrary.RaceListInit();
            ClassLibrary.ClassListInit();
            RoomController.InitGame();
            Player player = new Player(-1);
            RoomController.players.Add(player);
            player.player_race = RaceLibrary.SelectRace(0);
            player.player_class = ClassLibrary.SelectClass(0);
            player.spells[1] = ClassLibrary.GetClassSpell(player.player_class.type, player, false, -1);
            player.statistics.num_rooms_survived = 6;
            Globals.difficulty_level = 4;

            HttpListener listener = null;
            int port = 0;
            for (int tries = 0; listener == null; tries++)
            {
                port = Random.Shared.Next(20000, 60000);
                try
                {
                    listener = new HttpListener();
                    listener.Prefixes.Add("http://*:" + port + "/");
                    listener.Start();
                }
                catch (HttpListenerException) when (tries < 10)
                {
                    listener = null;
                }
            }
            IWebProxy proxy = WebRequest.DefaultWebProxy;
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port);
            try
            {
                Task<HttpListenerContext> received = listener.GetContextAsync();
                Globals.send_anonymous_data = 0;
                Globals.SendAnonymousStatsToDB();
                Assert.False(received.Wait(1000), "sent without the player's agreement");

                Globals.send_anonymous_data = 1;
                Task upload = Task.Run(Globals.SendAnonymousStatsToDB);
                Assert.True(received.Wait(30000), "nothing was sent");
                HttpListenerContext context = received.Result;
                NameValueCollection form;
                using (StreamReader reader = new StreamReader(context.Request.InputStream))
                    form = HttpUtility.ParseQueryString(reader.ReadToEnd());
                context.Response.Close();
                upload.Wait(30000);

                Assert.Equal("POST", context.Request.HttpMethod);
                Assert.Equal("stats.example", context.Request.Url.Host);
                Assert.Equal("/runers/insert_runersstats.php", context.Request.Url.AbsolutePath);
                Assert.Equal("4", form["Difficulty"]);
                Assert.Equal(player.player_race.name, form["Race"]);
                Assert.Equal(player.player_class.name, form["Class"]);
                Assert.Equal(player.spells[1].name, form["Spell1"]);
                Assert.Equal("", form["Spell2"]);
                Assert.Equal("6", form["RoomsCompleted"]);
            }
            finally
            {
                WebRequest.DefaultWebProxy = proxy;
                listener.Close();
                Globals.send_anonymous_data = -1;
            }
        }

        /// <summary>
        /// A crash while the game runs asks what the player was doing, writes the answer with the
        /// error to logs/rcore_*.err and offers to mail it; the start here fails by an audio
        /// device that cannot be opened.
        /// </summary>
        [Fact]
        public void CrashWritesTheReportToTheLogsFolder()
        {
            using (Process process = StartTests.StartGame(Environment.CurrentDirectory, start => start.Environment["ALSOFT_DRIVERS"] = "none-such"))
            {
                // The answer to the crash form, then Cancel to the mail.
                process.StandardInput.WriteLine("opening the menu");
                process.StandardInput.WriteLine("c");
                process.StandardInput.Close();
                Task<string> output = process.StandardOutput.ReadToEndAsync();
                Task<string> errors = process.StandardError.ReadToEndAsync();
                bool exited = process.WaitForExit(60000);
                if (!exited)
                    process.Kill(true);
                Assert.True(exited, "the game did not exit");
                Assert.Contains("Runers Crash Form", output.Result);
                Assert.Contains("Email Dialog", output.Result);
            }
            string log = File.ReadAllText(Directory.GetFiles("logs", "rcore_*.err").Single());
            Assert.Contains("User Message:" + Environment.NewLine + "opening the menu", log);
            Assert.Contains("OpenAL", log);
        }
    }
}
