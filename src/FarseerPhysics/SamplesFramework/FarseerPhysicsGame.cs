/*
 * Builds the game object that hosts the screen system, the Krypton lighting engine and a
 * frame-rate overlay, then starts the first screen once initialization is done. The constructor
 * gives the graphics device manager to both the screen manager and the resolution helper, then
 * applies the stored resolution and fullscreen settings. Initialize calls krypton.Initialize
 * before base.Initialize, then loads data, applies the performance mode and queues a logo screen
 * behind a loading screen. Losing and regaining window focus pauses and resumes media playback.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics;
using Runers.ScreenSystem;
using Krypton;


namespace FarseerPhysics.SamplesFramework
{
    public class FarseerPhysicsGame : Game
    {
        GraphicsDeviceManager _graphics;
        public Krypton.KryptonEngine krypton;

        public ScreenManager ScreenManager { get; set; }

        public FarseerPhysicsGame()
        {
            Window.Title = "Runers";

            _graphics = new GraphicsDeviceManager(this);
            // Sets the ratio to 24 display units per simulation unit, so 48 display units convert
            // to 2 simulation units.
            ConvertUnits.SetDisplayUnitToSimUnitRatio(24f);

            IsFixedTimeStep = true;

            // Hook events
            Activated += GameActivated;
            Deactivated += GameDeactivated;

            Content.RootDirectory = "Content";

            ScreenManager = new ScreenManager(this);
            ScreenManager.GraphicsDeviceManager = _graphics;
            Components.Add(ScreenManager);
            Globals.manager = ScreenManager;
            Runers.Resolution.Init(ref _graphics);
            Runers.Resolution.SetVirtualResolution(1280, 720);
            // Runs after the 1280x720 virtual resolution is set, so the stored resolution and
            // fullscreen choice are applied on top of that virtual size.
            OptionsMenuScreen.ApplyResolution(Runers.Utilities.Globals.video_resolution, Runers.Utilities.Globals.video_fullscreen);

            FrameRateCounter frameRateCounter = new FrameRateCounter(ScreenManager);
            // XNA draws components in ascending DrawOrder, so 101 draws the counter after any
            // component with a lower value.
            frameRateCounter.DrawOrder = 101;
            Components.Add(frameRateCounter);

            krypton = new Krypton.KryptonEngine(this, "KryptonEffect");
            krypton.SpriteBatchCompatablityEnabled = true;
            krypton.CullMode = Microsoft.Xna.Framework.Graphics.CullMode.None;
        }

        protected override void Initialize()
        {
            krypton.Initialize();
            base.Initialize();

            DataLoader.Load(ScreenManager);
            OptionsMenuScreen.ApplyPerformanceMode(Runers.Utilities.Globals.performance_mode, null);
            LoadingScreen.Load(ScreenManager, false, new LogoScreen(TimeSpan.FromSeconds(5)));
        }


        void GameActivated(object sender, EventArgs ea)
        {
            // Pairs with GameDeactivated, so music paused on losing focus continues when focus
            // returns.
            Microsoft.Xna.Framework.Media.MediaPlayer.Resume();
        }

        void GameDeactivated(object sender, EventArgs ea)
        {
            Microsoft.Xna.Framework.Media.MediaPlayer.Pause();
        }
    }
}
