using System;
using System.Globalization;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using Steamworks;
using Runers;

// Declared in FarseerPhysics.SamplesFramework, the namespace its callers name (Program and the casts
// of ScreenManager.Game); the older copy in that folder is left out of the build.
namespace FarseerPhysics.SamplesFramework
{
    /// <summary>
    /// main game class
    /// </summary>
    public class FarseerPhysicsGame : Game
    {
        public bool loading = true;

        private GraphicsDeviceManager _graphics;
        public ScreenManager ScreenManager { get; set; }
        public KryptonEngine krypton;


        /// <summary>
        /// main class
        /// </summary>
        public FarseerPhysicsGame()
        {
            this.Window.Title = "Runers";
            //setup the graphics device
            _graphics = new GraphicsDeviceManager(this);
            // Each simulation unit (meter) is 24 display units. Camera2D and every ConvertUnits
            // call depend on this ratio, so it is set before any screen is built.
            ConvertUnits.SetDisplayUnitToSimUnitRatio(24f);
            this.IsFixedTimeStep = true;

            //windows event handlers
            Activated += GameActivated;
            Deactivated += GameDeactivated;
            //load all the content
            Content = new Runers.Framework.IgnoreCaseContentManager(Services, "Content");

            #region MY_SECTION

            //create the new screen manager
            ScreenManager = new ScreenManager(this);
            ScreenManager.GraphicsDeviceManager = _graphics;
            Components.Add(ScreenManager);
            Globals.manager = ScreenManager;

            // Resolution needs the graphics manager before the virtual and real resolutions can be
            // applied.
            Resolution.Init(ref _graphics);
            Resolution.game_ref = this;
            Resolution.SetVirtualResolution(1280, 720);
            Resolution.SetResolution(Resolution.resolutions_available[Resolution.current_resolution_index], Globals.video_fullscreen);

            FrameRateCounter frc = new FrameRateCounter(ScreenManager);
            // Drawn after components with a lower DrawOrder, so the counter stays on top.
            frc.DrawOrder = 101;
            Components.Add(frc);
            #endregion

            krypton = new KryptonEngine(this, @"KryptonEffect");
            krypton.SpriteBatchCompatablityEnabled = true;
            krypton.CullMode = CullMode.None;
            krypton.random = Globals.random;

        }


        /// <summary>
        /// init all the DLL's and buttons and get performance mode stuff planned out
        /// </summary>
        protected override void Initialize()
        {
            ScreenManager.Initialize();
            // Program reads its arguments after building the game, so the resolution they set is
            // applied here.
            OptionsMenuScreen.ApplyResolution(Globals.video_resolution, Globals.video_fullscreen);

            //initialze all the visuals and load each screen progressively so that you don't have to wait for slow loads
            OptionsMenuScreen.ApplyPerformanceMode((Globals.performance_mode));
            LoadingScreen.Load(ScreenManager, false, new LogoScreen());
            #region STEAM
            // Any failure or exception leaves steam_enabled false, and the game runs without
            // Steam. The language fallback below relies on that flag.
            try
            {
                if (SteamAPI.Init())
                {
                    Globals.steam_id = SteamUser.GetSteamID();
                    Globals.steam_enabled = true;
                }
            }
            catch (Exception)
            {

            }
            #endregion

            // A saved language wins. Otherwise the Steam UI language is used when Steam is up, and
            // the OS culture when it is not. Anything unrecognized becomes English.
            // Globals.language is written in each case so that later checks match the first
            // branches.
            if (Globals.language.Equals("English"))
            {
                GameText.Culture = CultureInfo.GetCultureInfo("en-US");
            }
            else if (Globals.language.Equals("German"))
            {
                GameText.Culture = CultureInfo.GetCultureInfo("de-DE");
            }
            else if (Globals.language.Equals("Russian"))
            {
                GameText.Culture = CultureInfo.GetCultureInfo("ru-RU");
            }
            else
            {
                if (Globals.steam_enabled)
                {
                    string lang = SteamUtils.GetSteamUILanguage();
                    // Steam reports its UI language as a lowercase English name, not a culture
                    // code.
                    if (lang.Equals("german"))
                    {
                        Globals.language = "German";
                        GameText.Culture = CultureInfo.GetCultureInfo("de-DE");
                    }
                    else if (lang.Equals("russian"))
                    {
                        Globals.language = "Russian";
                        GameText.Culture = CultureInfo.GetCultureInfo("ru-RU");
                    }
                    else
                    {
                        Globals.language = "English";
                        GameText.Culture = CultureInfo.GetCultureInfo("en-US");
                    }
                }
                else
                {
                    // Only exact names match, so de-AT or ru-UA fall back to English.
                    string culture = System.Globalization.CultureInfo.CurrentCulture.Name;
                    if (culture == "de-DE")
                    {
                        Globals.language = "German";
                        GameText.Culture = CultureInfo.GetCultureInfo("de-DE");
                    }
                    else if (culture == "ru-RU")
                    {
                        Globals.language = "Russian";
                        GameText.Culture = CultureInfo.GetCultureInfo("ru-RU");
                    }
                    else
                    {
                        Globals.language = "English";
                        GameText.Culture = CultureInfo.GetCultureInfo("en-US");
                    }
                }
            }
        }


        /// <summary>
        /// this is used to run all data loaders to load all the data from the game into custom classes for managment
        /// </summary>
        /// <param name="prog_str"></param>
        public void LoadStartup(LoadStr prog_str)
        {
            // One step per loader plus one for the bestiary, which the waiting work item adds
            // last.
            prog_str.max_progress = DataLoader.load_max+1;
            for (int i = 0; i < DataLoader.load_max; i++)
            {
                // The index is passed as state rather than captured, so each work item gets its
                // own value.
                System.Threading.ThreadPool.QueueUserWorkItem((p) =>
                {
                    int num = (int)p;
                    DataLoader.Load(ScreenManager);
                    prog_str.progress += 1;
                }, i);
            }

            // Polls every 50 ms until every loader has reported, because the bestiary is built
            // from the loaded data. loading turns false only after that step.
            System.Threading.ThreadPool.QueueUserWorkItem((b) => 
            {
                while (prog_str.progress != prog_str.max_progress - 1)
                {
                    System.Threading.Thread.Sleep(50);
                }

                BeastiaryLibrary.BeastiaryLibraryInit(ScreenManager);
                prog_str.progress += 1;
                loading = false;
            });
            // Runs on the calling thread right away and does not wait for the background loaders.
            ScreenManager.Krypton.Initialize();
        }


        /// <summary>
        /// Music pauses when the window loses focus and resumes when it regains it.
        /// </summary>
        private void GameActivated(object sender, EventArgs ea)
        {
            ScreenManager.SongResume();
        }

        private void GameDeactivated(object sender, EventArgs ea)
        {
            ScreenManager.SongPause();
        }
    }
}
