using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics.SamplesFramework;
using Krypton;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// Holds the stack of screens (the last one added is on top), updates and draws them, and
    /// hands the input to the topmost active one (and through the tutorial overlay to the one
    /// under it). It also holds what every screen draws with: the
    /// sprite batch, the fonts, the line batch, the shared effect and the cursor input.
    /// </summary>
    public class ScreenManager : DrawableGameComponent
    {
        public List<GameScreen> _screens = new List<GameScreen>();
        private List<GameScreen> _screensToUpdate = new List<GameScreen>();
        private bool _isInitialized;

        public InputHelper _input;
        public Effect _basicEffect;

        public SpriteBatch SpriteBatch { get; private set; }
        public SpriteFonts Fonts { get; private set; }
        public LineBatch LineBatch { get; private set; }
        public AssetCreator Assets { get; private set; }
        public GraphicsDeviceManager GraphicsDeviceManager { get; set; }

        /// <summary>
        /// The screens that others reach through the manager. Each sets and clears its own entry,
        /// except Game_Screen, which AddScreen and RemoveScreen keep, and Tutorial_Overlay_Screen,
        /// which RemoveScreen clears.
        /// </summary>
        public PhysicsGameScreen Game_Screen;
        public TutorialGameOverlayScreen Tutorial_Overlay_Screen;
        public ChallengeSelectionScreen Challenge_Screen;
        public InventoryScreen Inventory_Screen;
        public RunedexScreen Runedex_Screen;
        public OptionsMenuScreen Options_Screen;
        public LoadingScreen Loading_Screen;

        public ScreenManager(Game game)
            : base(game)
        {
            _input = new InputHelper(this);
        }

        public ContentManager Content
        {
            get { return Game.Content; }
        }

        public KryptonEngine Krypton
        {
            get { return (Game as FarseerPhysicsGame).krypton; }
        }

        public override void Initialize()
        {
            base.Initialize();
            _isInitialized = true;
        }

        protected override void LoadContent()
        {
            SpriteBatch = new SpriteBatch(GraphicsDevice);
            Fonts = new SpriteFonts(Content);
            LineBatch = new LineBatch(GraphicsDevice);
            Assets = new AssetCreator(GraphicsDevice);
            _basicEffect = BasicEffectBuilder.Build(GraphicsDevice);
            _input.LoadContent();

            foreach (GameScreen screen in _screens)
                screen.LoadContent();
        }

        protected override void UnloadContent()
        {
            foreach (GameScreen screen in _screens)
                screen.UnloadContent();
        }

        /// <summary>
        /// Updates every screen from the top down. The first screen that is on or coming on gets
        /// the input; every screen below a non-popup one is told it is covered.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            _input.Update(gameTime);

            _screensToUpdate.Clear();
            _screensToUpdate.AddRange(_screens);

            bool otherScreenHasFocus = false;
            bool coveredByOtherScreen = false;

            while (_screensToUpdate.Count > 0)
            {
                GameScreen screen = _screensToUpdate[_screensToUpdate.Count - 1];
                _screensToUpdate.RemoveAt(_screensToUpdate.Count - 1);

                screen.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);

                if (screen.ScreenState == ScreenState.TransitionOn || screen.ScreenState == ScreenState.Active)
                {
                    // The tutorial overlay also reads its keys while the inventory or a dialog
                    // covers it.
                    if (!otherScreenHasFocus || screen == Tutorial_Overlay_Screen)
                    {
                        _input.ShowCursor = screen.HasCursor;
                        _input.EnableVirtualStick = screen.HasVirtualStick;
                        screen.HandleInput(_input, gameTime);
                        // The tutorial overlay reads only its own keys and leaves the input to the
                        // screen under it, which filters it through ThrottleControls.
                        if (screen != Tutorial_Overlay_Screen)
                            otherScreenHasFocus = true;
                    }
                    if (!screen.IsPopup)
                        coveredByOtherScreen = true;
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            GraphicsDevice.Clear(Color.Black);

            foreach (GameScreen screen in _screens.ToArray())
            {
                if (screen.ScreenState == ScreenState.Hidden || screen == Tutorial_Overlay_Screen)
                    continue;
                screen.Draw(gameTime);
            }
            // The tutorial overlay goes over the screens it explains, unless it hides itself.
            if (Tutorial_Overlay_Screen != null && Tutorial_Overlay_Screen.draw_overlay && Tutorial_Overlay_Screen.ScreenState != ScreenState.Hidden)
                Tutorial_Overlay_Screen.Draw(gameTime);

            _input.Draw();
        }

        /// <summary>
        /// Puts a screen on top of the stack, loads it (once the manager has its content) and
        /// tells it it has been entered.
        /// </summary>
        public void AddScreen(GameScreen screen)
        {
            screen.ScreenManager = this;
            screen.IsExiting = false;
            screen.ScreenIndex = _screens.Count;

            if (_isInitialized)
                screen.LoadContent();

            _screens.Add(screen);
            if (screen is PhysicsGameScreen)
                Game_Screen = screen as PhysicsGameScreen;

            screen.EnterScreen();
        }

        /// <summary>
        /// Takes a screen off the stack at once, without its transition. GameScreen.ExitScreen is
        /// the way to let it transition off first.
        /// </summary>
        public void RemoveScreen(GameScreen screen)
        {
            if (_isInitialized)
                screen.UnloadContent();

            _screens.Remove(screen);
            _screensToUpdate.Remove(screen);
            for (int i = 0; i < _screens.Count; i++)
                _screens[i].ScreenIndex = i;

            screen.LeaveScreen();
            if (Game_Screen == screen)
                Game_Screen = null;
            if (Tutorial_Overlay_Screen == screen)
                Tutorial_Overlay_Screen = null;
        }

        /// <summary>
        /// A copy of the stack, bottom first, so callers may add or remove screens while they go
        /// through it.
        /// </summary>
        public GameScreen[] GetScreens()
        {
            return _screens.ToArray();
        }

        public void SongPlay(int song_id)
        {
            MediaPlayer.Play(Content.Load<Song>(SongLibrary.songs[song_id].path));
            MediaPlayer.IsRepeating = true;
        }

        public void SongStop()
        {
            MediaPlayer.Stop();
        }

        public void SongPause()
        {
            MediaPlayer.Pause();
        }

        public void SongResume()
        {
            MediaPlayer.Resume();
        }

        /// <summary>
        /// Sets the volume of the song playing, which the player's music settings then scale.
        /// </summary>
        public void SongVolume(float volume)
        {
            Globals.VolumeUpdate(volume);
        }
    }
}
