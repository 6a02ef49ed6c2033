/*
 * Serves as the abstract base for game screens: it advances a transition position between fully on
 * (0) and fully off (1) on each Update, and maps that position onto the Active, TransitionOn,
 * TransitionOff and Hidden states. It also holds per-screen registries of particle effects and
 * sound effects, and callers keep the integer index returned at registration. PostDraw layers
 * shared overlays on top of whatever Draw rendered: floating text, a timed status line,
 * achievement popups, a network debug panel and full-screen color fades. ScreenManager must be
 * assigned before LoadContent runs, because LoadContent reads fonts and content from it and resets
 * the sound registry before registering the menu sounds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using ProjectMercury;
using ProjectMercury.Renderers;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework.Media;

namespace Runers.ScreenSystem
{
    public abstract class GameScreen
    {
        /// <summary>
        /// Holds the state of one full-screen fade, advanced once per FadeToColorUpdate call.
        /// fade_alpha ramps between 0 and 255 by fade_speed per call, and temp_counter counts down
        /// the pause held at each end of a ramp. will_end_fade marks that the fade is removed once
        /// that pause reaches zero.
        /// </summary>
        private class ScreenFadeStruct
        {
            public bool fade_alpha_increasing;
            /// <summary>
            /// Kept in 0..255 by clamping in FadeToColorUpdate, then scaled by fade_color's own
            /// alpha when drawn.
            /// </summary>
            public int fade_alpha;
            public bool fading;
            public Texture2D fade_texture;
            public Color fade_color;
            public int fade_pause;
            /// <summary>
            /// When above zero, the alpha ramp is frozen and this counts down by one per update; it
            /// is set to fade_pause, or 1 when fade_pause is not positive.
            /// </summary>
            public int temp_counter;
            public bool will_end_fade;
            public FadeModes current_fade_mode = FadeModes.fade_in;
            public int fade_speed = 5;
        }

        /// <summary>
        /// The -1 default marks that no song is selected.
        /// </summary>
        public int song_id = -1;
        public string status_text = "";
        /// <summary>
        /// Set by SetGlobalStatusText and cleared by the next PostDraw, which turns it into the
        /// timestamp below; the timestamp stays Zero until the first message is shown, and PostDraw
        /// checks for Zero to draw nothing.
        /// </summary>
        public bool status_text_set = false;
        private TimeSpan status_text_set_time = TimeSpan.Zero;

        /// <summary>
        /// fade_out ramps from clear to full color and ends there; fade_in ramps from full color to
        /// clear; out_then_in does both in sequence.
        /// </summary>
        public enum FadeModes
        {
            fade_out = 0,
            fade_in = 1,
            out_then_in = 2
        }

        /// <summary>
        /// Size of an achievement popup in virtual pixels; the width is also how far the popup
        /// slides in from the right edge.
        /// </summary>
        private const int ACHIEVEMENT_HEIGHT = 100;
        private const int ACHIEVEMENT_WIDTH = 300;

        /// <summary>
        /// Cached separately so that a screen can choose gestures while inactive; the value is only
        /// pushed to TouchPanel while the screen is Active.
        /// </summary>
        private GestureType _enabledGestures = GestureType.None;

        public bool HasCursor { get; set; }

        public bool HasVirtualStick { get; set; }

        public int ScreenIndex { get; set; }

        public bool IsPopup { get; protected set; }

        public TimeSpan TransitionOnTime { get; set; }

        public TimeSpan TransitionOffTime { get; set; }

        /// <summary>
        /// 0 means fully on and 1 means fully off; a new screen starts at 1 and Update moves it
        /// toward 0.
        /// </summary>
        public float TransitionPosition { get; protected set; }

        public float TransitionAlpha
        {
            get { return 1f - TransitionPosition; }
        }

        public ScreenState ScreenState { get; protected set; }

        public bool IsExiting { get; protected internal set; }

        /// <summary>
        /// True while the screen is transitioning on or active and no other screen reported focus
        /// in the last Update; a screen that is transitioning off is never active.
        /// </summary>
        public bool IsActive
        {
            get
            {
                return !_otherScreenHasFocus &&
                    (ScreenState == ScreenState.TransitionOn ||
                     ScreenState == ScreenState.Active);
            }
        }

        public ScreenManager ScreenManager { get; internal set; }

        public GestureType EnabledGestures
        {
            get { return _enabledGestures; }
            // Applies the gestures to the touch panel at once only if the screen is Active;
            // otherwise they are stored and only the cached value changes.
            protected set
            {
                _enabledGestures = value;
                if (ScreenState == ScreenState.Active)
                    TouchPanel.EnabledGestures = value;
            }
        }



        /// <summary>
        /// Copied from the otherScreenHasFocus argument on every Update call and read by IsActive.
        /// </summary>
        private bool _otherScreenHasFocus;




        /// <summary>
        /// Must be assigned before InitializePEM, which passes it to the ParticleEffectManager
        /// constructor.
        /// </summary>
        public ProjectMercury.Renderers.Renderer particle_renderer;
        public ParticleEffectManager pem;
        public List<string> pem_register;
        /// <summary>
        /// pem_register, pem_depth_mapping and pem are appended together, so the same index refers
        /// to one effect's key, draw depth and instance.
        /// </summary>
        public List<ParticleDepth> pem_depth_mapping;

        public List<SoundEffect> sem;
        public List<string> sem_register;
        /// <summary>
        /// Remaining Update calls before each sound can play again, aligned by index with sem and
        /// sem_register.
        /// </summary>
        public List<int> sem_cooldowns;

        /// <summary>
        /// Each script is updated once per Update and dropped once it sets remove_me.
        /// </summary>
        public List<Utilities.Script> scripts;

        /// <summary>
        /// Active fades; several can run at once and are drawn in the order they were triggered,
        /// with later ones on top.
        /// </summary>
        private List<ScreenFadeStruct> fade_list;

        private Texture2D _achievementBorder;

        public uber_StringHandler string_handler;
        /// <summary>
        /// Created in LoadContent, so it stays null until then; Update checks for null before using
        /// it.
        /// </summary>
        public uber_StringHandler sh;

        /// <summary>
        /// The game's global time tracker
        /// </summary>
        public RunersTime time;

        /// <summary>
        /// Starts in TransitionOn at position 1 with zero transition times, so unless a subclass
        /// sets longer times, the first Update moves the position straight to 0 and makes the
        /// screen Active.
        /// </summary>
        public GameScreen()
        {
            ScreenState = ScreenState.TransitionOn;
            TransitionPosition = 1;
            TransitionOffTime = TimeSpan.Zero;
            TransitionOnTime = TimeSpan.Zero;
            HasCursor = false;
            HasVirtualStick = false;

            scripts = new List<Utilities.Script>();
            string_handler = new uber_StringHandler();
            time = new RunersTime();

            fade_list = new List<ScreenFadeStruct>();
        }

        public Song song;

        public int s_menu_move = -1;
        public float s_menu_move_volume = 0.2f;
        public int s_menu_accept = -1;
        public float s_menu_accept_volume = 0.2f;

        /// <summary>
        /// Load graphics content for the screen.
        /// </summary>
        public virtual void LoadContent()
        {
            // Resets the sound registry to empty lists, so any sound index obtained before this
            // call no longer refers to the same entry.
            InitializeSEM();
            sh = new uber_StringHandler(this.ScreenManager.Fonts.FloatingCombatTextFont);
            string_handler.default_font = this.ScreenManager.Fonts.FloatingCombatTextFont;

            _achievementBorder = this.ScreenManager.Content.Load<Texture2D>("UI/demo_panel");
            s_menu_accept = RegisterSEMSoundEffect("sfx/menu/page_flip1");
            s_menu_move = RegisterSEMSoundEffect("sfx/menu/page_slide1");
        }


        /// <summary>
        /// Unload graphics content for the screen.
        /// </summary>
        public virtual void UnloadContent()
        { }


        /// <summary>
        /// Allows the screen to run logic, such as updating the transition position.
        /// Unlike HandleInput, this method is called regardless of whether the screen
        /// is active, hidden, or in the middle of a transition.
        /// </summary>
        public virtual void Update(GameTime gameTime, bool otherScreenHasFocus,
                                                      bool coveredByOtherScreen)
        {
            //time tracker will run on any screen
            time.stepTime = gameTime.ElapsedGameTime;

            //updating in general scripts
            for (int i = 0; i < scripts.Count; i++)
            {
                // Each script receives a time value built from this frame's GameTime.
                scripts[i].Update(RunersTime.MakeRunersTime(gameTime));
                if (scripts[i].remove_me)
                {
                    // Stepping i back after RemoveAt keeps the script that shifted into slot i
                    // from being skipped.
                    scripts.RemoveAt(i); i--;
                }
            }

            // PhysicsGameScreen instances skip this string handler update and the fade and sh
            // updates below.
            if (!(this is PhysicsGameScreen))
                string_handler.Update(gameTime);
            // Ticks every sound cooldown down by one, so cooldowns are measured in Update calls,
            // not in seconds.
            UpdateSEM();

            // Stored for IsActive before the state changes below, so IsActive reads the value for
            // the current frame.
            _otherScreenHasFocus = otherScreenHasFocus;
            if (!(this is PhysicsGameScreen))
            {
                FadeToColorUpdate();

                if (sh != null)
                {
                    sh.Update(RunersTime.MakeGameTime(time));
                }
            }

            // IsExiting takes priority over being covered; an exiting screen keeps moving toward 1
            // whatever else is on top of it.
            if (IsExiting)
            {
                // If the screen is going away to die, it should transition off.
                ScreenState = ScreenState.TransitionOff;

                // Once the off transition reaches 1, the screen removes itself from the manager
                // during this same Update.
                if (!UpdateTransition(gameTime, TransitionOffTime, 1))
                {
                    // When the transition finishes, remove the screen.
                    ScreenManager.RemoveScreen(this);
                }
            }
            else if (coveredByOtherScreen)
            {
                // If the screen is covered by another, it should transition off.
                if (UpdateTransition(gameTime, TransitionOffTime, 1))
                {
                    // Still busy transitioning.
                    ScreenState = ScreenState.TransitionOff;
                }
                else
                {
                    // Transition finished!
                    ScreenState = ScreenState.Hidden;
                }
            }
            else
            {
                // Otherwise the screen should transition on and become active.
                if (UpdateTransition(gameTime, TransitionOnTime, -1))
                {
                    // Still busy transitioning.
                    ScreenState = ScreenState.TransitionOn;
                }
                else
                {
                    // Transition finished!
                    ScreenState = ScreenState.Active;
                }
            }
        }


        /// <summary>
        /// Helper for updating the screen transition position.
        /// </summary>
        private bool UpdateTransition(GameTime gameTime, TimeSpan time, int direction)
        {
            // How much should we move by?
            float transitionDelta;

            // A zero duration gives a step of 1, which finishes the transition in a single call.
            // Otherwise the step is the fraction of the duration that this frame covers; for
            // example, 16.7 ms of a 500 ms transition moves the position by about 0.033, so the
            // transition takes about 30 frames.
            if (time == TimeSpan.Zero)
                transitionDelta = 1;
            else
                transitionDelta = (float)(gameTime.ElapsedGameTime.TotalMilliseconds /
                                          time.TotalMilliseconds);

            // Update the transition position.
            TransitionPosition += transitionDelta * direction;

            // Did we reach the end of the transition?
            if (((direction < 0) && (TransitionPosition <= 0)) ||
                ((direction > 0) && (TransitionPosition >= 1)))
            {
                // The final step can overshoot past 0 or 1, so the position is clamped to keep
                // TransitionAlpha inside 0..1.
                TransitionPosition = MathHelper.Clamp(TransitionPosition, 0, 1);
                return false;
            }

            // Otherwise we are still busy transitioning.
            return true;
        }


        /// <summary>
        /// Allows the screen to handle user input. Unlike Update, this method
        /// is only called when the screen is active, and not when some other
        /// screen has taken the focus.
        /// </summary>
        public virtual void HandleInput(FarseerPhysics.SamplesFramework.InputHelper input, GameTime gameTime)
        {
            // F2 toggles a global flag, so the change applies to every screen, not only this one.
            if (input.IsNewKeyPress(Microsoft.Xna.Framework.Input.Keys.F2))
            {
                Globals.draw_performance = !Globals.draw_performance;
            }

            
            // Toggles a global debug flag when debugging is enabled; on a physics screen it also
            // moves the camera back to the centre of the current room.
            if (Globals.secret_debug_enabled && input.IsNewKeyPress(Microsoft.Xna.Framework.Input.Keys.K))
            {
                Globals.secret_k_toggle = !Globals.secret_k_toggle;
                if (this is PhysicsGameScreen)
                {
                    (this as PhysicsGameScreen).Camera.SetPosition((this as PhysicsGameScreen).current_room.camera_center_position, false, 1f);
                }
            }
            
        }



        /// <summary>
        /// This is called when the screen should draw itself.
        /// </summary>
        public virtual void Draw(GameTime gameTime)
        { }


        /// <summary>
        /// Draws the shared overlays after the screen's own Draw. Each overlay opens and closes its
        /// own SpriteBatch batch with the resolution transform, so no batch may be open when this
        /// runs.
        /// </summary>
        public virtual void PostDraw(GameTime gameTime)
        {
            // On physics screens, the floating text is hidden while the game is paused.
            if (this is PhysicsGameScreen)
            {
                if (Globals.paused == Enums.PauseState.Unpaused)
                    string_handler.Draw(this.ScreenManager.SpriteBatch, Matrix.Identity);
            }
            else
            {
                string_handler.Draw(this.ScreenManager.SpriteBatch, Matrix.Identity);
            }

            // Stamps the message with the time of the first draw after SetGlobalStatusText, so the
            // display timer starts at draw time, not at the time of the call.
            if (status_text_set)
            {
                status_text_set_time = gameTime.TotalGameTime;
                status_text_set = false;
            }
            // The message stays visible for 4 seconds from its stamp.
            if (gameTime.TotalGameTime.Subtract(status_text_set_time).TotalSeconds < 4
                && status_text_set_time != TimeSpan.Zero)
            {
                Color txt_color = Color.White;
                // After 2 seconds, alpha falls linearly to zero over the last 2 seconds; at 3
                // seconds, for example, it is (1 - 0.5) * 255, which the byte cast turns into 127.
                if (gameTime.TotalGameTime.Subtract(status_text_set_time).TotalSeconds > 2)
                {
                    //fade out
                    txt_color  = uber_Misc.ApplyAlpha(Color.White,(byte)( (1d-((gameTime.TotalGameTime.Subtract(status_text_set_time).TotalSeconds-2) / 2d))*255d));
                }
                this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                uber_Misc.DrawText(this.ScreenManager.SpriteBatch,
                                                this.ScreenManager.Fonts.MenuSpriteFont,
                                                status_text,
                                                new Vector2(20f, 660f),
                                                Utilities.Enums.HAlign.Left,
                                                txt_color,
                                                1f,
                                                0f);
                this.ScreenManager.SpriteBatch.End();
            }

            // At most the first two queued achievements are drawn, stacked upward from the bottom
            // edge; the rest wait until the ones ahead of them expire and the list is filtered
            // below.
            foreach (Achievement achieve in Globals.achievedAchievements)
            {
                int index = Globals.achievedAchievements.IndexOf(achieve);

                if (index <= 1)
                {
                    // A zero timestamp means the popup has never been shown, so the first frame it
                    // is drawn becomes its start time. Popups are dropped 5 seconds after that
                    // start, while unstarted ones are kept.
                    if (achieve.achievedUiCreated.Ticks == 0)
                        achieve.achievedUiCreated = gameTime.TotalGameTime;

                    double milliseconds = gameTime.TotalGameTime.TotalMilliseconds - achieve.achievedUiCreated.TotalMilliseconds;

                    this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

                    float draw_x;
                    // Slides in from the right edge at one pixel per 5 ms and reaches VWidth - 300
                    // at 1500 ms. It holds there until 2500 ms, then slides back out and is fully
                    // off-screen at 4000 ms.
                    if (milliseconds < 1500)
                    {
                        //slide in
                        draw_x = Resolution.VWidth - (float)(milliseconds / 5);
                    }
                    else if (milliseconds > 2500)
                    {
                        //slide out
                        draw_x = Resolution.VWidth - (float)(4000 - milliseconds) / 5f;
                    }
                    else
                    {
                        draw_x = Resolution.VWidth - ACHIEVEMENT_WIDTH;
                    }
                    // Index 0 sits directly above the bottom edge and index 1 sits one panel
                    // height above it.
                    float draw_y = Resolution.VHeight - ACHIEVEMENT_HEIGHT * (index + 1);

                    this.ScreenManager.SpriteBatch.Draw(DataLoader.achievement_scroll,
                                                        new Rectangle((int)draw_x-10, (int)draw_y, ACHIEVEMENT_WIDTH, ACHIEVEMENT_HEIGHT),
                                                        null,
                                                        Color.White,
                                                        0f,
                                                        Vector2.Zero,
                                                        SpriteEffects.None,
                                                        0f);
                    this.ScreenManager.SpriteBatch.Draw(achieve.icon,
                                                        new Rectangle((int)draw_x+25, (int)draw_y+10, 72, 72),
                                                        new Rectangle(0,0,achieve.icon.Bounds.Width,achieve.icon.Bounds.Height),
                                                        Color.White,
                                                        0f,
                                                        Vector2.Zero,
                                                        SpriteEffects.None,
                                                        0f);
                    uber_Misc.DrawText(this.ScreenManager.SpriteBatch,
                                        this.ScreenManager.Fonts.DetailsFont,
                                        achieve.name,
                                        new Vector2(draw_x + 100, draw_y + 10),
                                        Utilities.Enums.HAlign.Left,
                                        Color.Black,
                                        1f,
                                        0f,
                                        false);
                    // Wraps the description to lines about 150 pixels wide so that it fits inside
                    // the panel to the right of the icon.
                    string txt = Globals.StringMultilinePixels(achieve.description, 150, this.ScreenManager.Fonts.DetailsFont);
                    uber_Misc.DrawText(this.ScreenManager.SpriteBatch,
                                        this.ScreenManager.Fonts.DetailsFont,
                                        txt,
                                        new Vector2(draw_x + 100, draw_y + 25),
                                        Utilities.Enums.HAlign.Left,
                                        Color.Black,
                                        1f,
                                        0f,
                                        false);
                    this.ScreenManager.SpriteBatch.End();
                }

            }
            //remove any old achievements
            Globals.achievedAchievements = Globals.achievedAchievements.Where(a => a.achievedUiCreated.Ticks == 0 || (gameTime.TotalGameTime.Subtract(a.achievedUiCreated).TotalSeconds < 5)).ToList();

            // Draws the network player debug panel when its global toggle is on.
            if (Globals.secret_f3_toggle)
            {
                this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
                DebugScreen.DrawNetworkPlayerDebug(this.ScreenManager);
                this.ScreenManager.SpriteBatch.End();
            }

            // Fades are drawn last so that they cover every other overlay; physics screens skip
            // both the fade update and the fade draw here.
            if (!(this is PhysicsGameScreen))
            {
                FadeToColorDraw();
            }

        }

        /// <summary>
        /// Only records the message; the 4-second display timer starts at the next PostDraw.
        /// </summary>
        public void SetGlobalStatusText(string message)
        {
            status_text_set = true;
            status_text = message;
        }


        /// <summary>
        /// Tells the screen to go away. Unlike ScreenManager.RemoveScreen, which
        /// instantly kills the screen, this method respects the transition timings
        /// and will give the screen a chance to gradually transition off.
        /// </summary>
        public void ExitScreen()
        {
            // With a zero off time, the screen is removed at once and no transition is shown;
            // otherwise Update runs the off transition and removes the screen when it finishes.
            if (TransitionOffTime == TimeSpan.Zero)
            {
                // If the screen has a zero transition time, remove it immediately.
                ScreenManager.RemoveScreen(this);
            }
            else
            {
                // Otherwise flag that it should transition off and then exit.
                IsExiting = true;
            }
        }

        public virtual void LeaveScreen()
        {
            //any screen that should do stuff when this screen is left
        }
        public virtual void EnterScreen()
        {
            //any screen that should do stuff when this screen is entered
        }

        /// <summary>
        /// Has an event-handler signature so that it can be attached to cancel events; by default
        /// it exits the screen with its normal transition.
        /// </summary>
        protected virtual void OnScreenCancel(object sender, EventArgs e)
        {
            ExitScreen();
        }
        /// <summary>
        /// Initializes the PEM's content = .PEM , currently this needs to be called in a screen's load content because the PEM content needs to be loaded from somewhere :P
        /// </summary>
        public void InitializePEM()
        {
            // Replaces any earlier registry, so particle indices from before this call become
            // invalid; it must run before RegisterPEMParticle, DrawParticles or any trigger.
            pem_register = new List<string>();
            pem_depth_mapping = new List<ParticleDepth>();
            pem = new ParticleEffectManager(particle_renderer);
        }

        /// <summary>
        /// Builds the registry key by putting the numeric depth in front of the path. For example,
        /// depth value 1 with "fx/smoke" gives "1fx/smoke", so the same asset registered at two
        /// depths becomes two separate entries.
        /// </summary>
        private string ToPEMString(string path, ParticleDepth depth)
        {
            int x = (int)depth;
            return x.ToString() + path;
        }
        /// <summary>
        /// Reverses ToPEMString by dropping the first character, which assumes the depth number is
        /// one digit long.
        /// </summary>
        private string PathFromPEMString(string PEMstring)
        {
            return PEMstring.Substring(1);
        }
        /// <summary>
        /// Reads the depth from the first character; if it is not a digit, TryParse leaves 0 and
        /// depth value 0 is returned.
        /// </summary>
        private ParticleDepth DepthFromPEMString(string PEMstring)
        {
            int x = 0;
            int.TryParse(PEMstring[0].ToString(), out x);
            return (ParticleDepth)x;
        }

        /// <summary>
        /// Registers a particle with the PEM.Returns index of particle for future use. If the particle is already registered it will return its former PEM index.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public int RegisterPEMParticle(string path)
        {
            // Uses the OverObjects depth by default.
            return RegisterPEMParticle(path, ParticleDepth.OverObjects);
        }

        /// <summary>
        /// Registers a particle with the PEM.Returns index of particle for future use. If the particle is already registered it will return its former PEM index.
        /// Use this overload to specify a custom depth (for example, particles that render on top of characters)
        /// </summary>
        /// <param name="path"></param>
        /// <param name="depth"></param>
        /// <returns></returns>
        public int RegisterPEMParticle(string path, ParticleDepth depth)
        {
            string PEMString = ToPEMString(path, depth);

            // If the asset is already registered at this depth, its existing index is returned and
            // the asset is not loaded again.
            if (pem_register.Contains(PEMString))
            {
                return pem_register.FindIndex(0, pem_register.Count, x => x == PEMString);
            }
            else
            {
                ParticleEffect temp = new ParticleEffect();
                temp = this.ScreenManager.Content.Load<ParticleEffect>(path);

                // Outside performance mode, each emitter's texture path is redirected to the
                // high-detail folder; this has to happen before LoadContent, which loads textures
                // by those names.
                if (Globals.performance_mode == false)
                {
                    for (int i = 0; i < temp.Count; i++)
                    {
                        temp[i].ParticleTextureAssetName = temp[i].ParticleTextureAssetName.Replace("particles/graphics/", "particles/graphics_high/");
                    }
                }
                
                temp.LoadContent(this.ScreenManager.Content);
                temp.Initialise();
                // Appending to all three lists keeps them index-aligned, so the returned index is
                // valid for pem, pem_register and pem_depth_mapping.
                this.pem_register.Add(PEMString);
                this.pem_depth_mapping.Add(depth);
                this.pem.Add(temp);
                return (this.pem.Count - 1);
            }
        }

        /// <summary>
        /// Draws all of the particle effects of a certain depth. This needs to be called in a screen's draw function.
        /// </summary>
        public void DrawParticles(ParticleDepth depth)
        {
            // Renders only the effects registered at the given depth, so a screen calls this once
            // per layer at the matching point in its Draw.
            for (int i = 0; i < this.pem.Count; i++)
            {
                if (this.pem_depth_mapping[i] == depth)
                {
                    // On physics screens, the camera view is combined into the transform so that
                    // particles follow world positions; other screens render in plain
                    // virtual-resolution space.
                    Matrix view_matrix = Resolution.getTransformationMatrix();
                    if (this is PhysicsGameScreen)
                    {
                        view_matrix = Resolution.getTransformationMatrix((this as PhysicsGameScreen).Camera.View);
                    }
                    this.pem.Renderer.RenderEffect(this.pem[i], ref view_matrix);
                }
            }
        }

        /// <summary>
        /// Triggers a particle effect once at a position
        /// </summary>
        public void TriggerPEMParticle(int x, Vector2 position)
        {
            this.TriggerPEMParticle(x, position, 1f);
        }

        /// <summary>
        /// Triggers a particle effect once at a position, with a given visual scale (use 1.0f for normal)
        /// </summary>
        public void TriggerPEMParticle(int x, Vector2 position, float visual_scale)
        {
            // An out-of-range index, such as an unregistered -1, is ignored, so nothing is
            // triggered.
            if (x >= 0 && x < this.pem.Count)
            {
                this.pem[x].Trigger(position, visual_scale);
            }
        }

        /// <summary>
        /// Unlike TriggerPEMParticle, this does not check the index, so an invalid index throws.
        /// </summary>
        public ParticleEffect GetPEMEmitter(int x)
        {
            return this.pem[x];
        }


        /// <summary>
        /// Initializes the SEM's content = .SEM , currently this needs to be called in a screen's load content because the SEM content needs to be loaded from somewhere :P
        /// </summary>
        public void InitializeSEM()
        {
            // The three lists are appended in step by RegisterSEMSoundEffect and share indices.
            sem = new List<SoundEffect>();
            sem_register = new List<string>();
            sem_cooldowns = new List<int>();
        }

        public void PlaySEMSoundEffect(Vector2 origin, int x, float volume = 1f, int cooldown = 0)
        {
            // Plays with neutral pitch.
            PlaySEMSoundEffect(origin,x, volume, 0f, cooldown);
        }
        public void PlaySEMSoundEffect(Vector2 origin, int x, float volume, float pitch,int cooldown)
        {
            // The sound is skipped when the index is invalid (such as the -1 default) or when its
            // cooldown from an earlier play has not yet counted down to zero.
            if (x >= 0 && x < this.sem.Count && sem_cooldowns[x] <= 0)
            {
                
                // A Vector2.Zero origin, a missing game screen, or a SpellDemoScreen leaves the
                // sound centred at full positional volume.
                float pan = 0;
                float final_volume = 1f;

                //fix volume and pan if this is an actual level:
                if (origin != Vector2.Zero &&
                    this.ScreenManager.Game_Screen != null &&
                    !(this is SpellDemoScreen))
                {
                    // Pan and distance are measured in simulation units from the camera position
                    // of the manager's game screen, not of this screen.
                    Vector2 cam_sim_pos = this.ScreenManager.Game_Screen.Camera.GetSimPosition();

                    // The horizontal offset is scaled so that 25 units gives a full pan; for
                    // example, a sound 10 units to the right of the camera gives (0 - 10) / -25 =
                    // 0.4, panned right.
                    pan = MathHelper.Clamp((cam_sim_pos.X - origin.X) / -25f, -1f, 1f);
                    // Volume falls linearly from 1 at the camera to 0.5 at 25 units and is clamped
                    // there; for example, a distance of 10 gives 1 - 0.5 * 0.4 = 0.8.
                    final_volume *= MathHelper.Clamp(MathHelper.Lerp(1f,0.5f,Vector2.Distance(cam_sim_pos,origin)/25f),0.5f,1f);
                }

                // The caller's volume, the global sound-effect volume and the distance factor are
                // multiplied together.
                this.sem[x].Play(volume * Runers.Utilities.Globals.final_sfx_volume * final_volume, pitch, pan);
                // Starts this sound's cooldown; UpdateSEM lowers it by one per Update, so a
                // cooldown of 30 blocks replays for 30 updates.
                sem_cooldowns[x] = cooldown;
            }
        }
        /// <summary>
        /// plays just one of the passed soundeffects, chosen at random
        /// </summary>
        /// <param name="origin"></param>
        /// <param name="volume"></param>
        /// <param name="cooldown"></param>
        /// <param name="sfxs"></param>
        public void PlayRandomSEMSoundEffect(Vector2 origin, float volume,int cooldown, params int[] sfxs)
        {
            // The random pick uses the number of candidate indices; cooldown and positioning then
            // apply to the chosen sound as in PlaySEMSoundEffect.
            int rand = Globals.RandomInt(sfxs.Length);
            int sound = sfxs[rand];
            PlaySEMSoundEffect(origin, sound, volume,cooldown);
        }

        public void UpdateSEM()
        {
            // The null check covers Update calls that run before LoadContent has created the
            // lists.
            if (this.sem_cooldowns != null)
            {
                for (int i = 0; i < sem_cooldowns.Count; i++)
                {
                    if (sem_cooldowns[i] > 0)
                    {
                        sem_cooldowns[i]--;
                    }
                }
            }
        }

        /// <summary>
        /// Registers a sound effect with the SEM.Returns index of sound effect for future use. If the sound effect is already registered it will return its former SEM index.
        /// </summary>
        /// <param name="path"></param>
        /// <returns></returns>
        public int RegisterSEMSoundEffect(string path)
        {
            // Sounds are keyed by path alone, so registering the same path again returns the
            // original index.
            if (sem_register.Contains(path))
            {
                return sem_register.FindIndex(0, sem_register.Count, x => x == path);
            }
            else
            {
                SoundEffect temp = this.ScreenManager.Content.Load<SoundEffect>(path);

                // A new sound starts with cooldown 0, so it can play at once.
                sem_register.Add(path);
                sem_cooldowns.Add(0);
                this.sem.Add(temp);
                return (this.sem.Count - 1);
            }
        }

        #region Level Difficulty Testing
        /// <summary>
        /// Sets up a test run: it resets global game state, builds one player with a random race,
        /// class and spells, and then loads a PhysicsGameScreen through the loading screen.
        /// </summary>
        public void StartPlaythroughTest(int difficulty, int spell_override = -1)
        {
            Globals.difficulty_level = difficulty;
            Globals.current_level = 1;
            // Runs after difficulty and level are set and before the player is added to
            // RoomController.players.
            RoomController.InitGame();

            // Race and class are each chosen with Globals.RandomInt(13), and spell slot 0 always
            // comes from the chosen class's spell data.
            Player p = new Player(-1);
            p.player_race = RaceLibrary.SelectRace(Globals.RandomInt(13)); //random race for now
            p.player_class = ClassLibrary.SelectClass(Globals.RandomInt(13)); //random class for now
            p.spells[0] = MasterSpellObject.master_spell_list[p.player_class.spell_data_id].CreateInstance(p, false, -1);

            if (spell_override == -1)
            {
                // Slots 1 to 4 are each filled independently, so the same spell can appear more
                // than once.
                for (int i = 1; i < 5; i++)
                {
                    Spell spell = null;
                    do
                    {
                        // Picks again until it finds a non-null spell entry with at least one rune
                        // other than none; the master list therefore has to contain such an entry,
                        // or the loop never ends.
                        int rand = Globals.RandomInt(MasterSpellObject.master_spell_list.Count);
                        SpellData mso = MasterSpellObject.master_spell_list[rand];
                        if (mso != null)
                        {
                            spell = mso.CreateInstance(p, false, -1);
                        }
                        else
                        {
                            spell = null;
                        }
                    }
                    while (spell == null || (spell.spell_data.rune1 == Enums.Runes.none && spell.spell_data.rune2 == Enums.Runes.none && spell.spell_data.rune3 == Enums.Runes.none)); // keep looping until satisfied with a spell
                    p.spells[i] = spell;
                }
            }
            else
            {
                // With an override, slots 1 to 3 all get that spell and slot 4 gets the fixed list
                // entry 44.
                p.spells[1] = MasterSpellObject.master_spell_list[spell_override].CreateInstance(p, false, -1);
                p.spells[2] = MasterSpellObject.master_spell_list[spell_override].CreateInstance(p, false, -1);
                p.spells[3] = MasterSpellObject.master_spell_list[spell_override].CreateInstance(p, false, -1);
                p.spells[4] = MasterSpellObject.master_spell_list[44].CreateInstance(p, false, -1);
            }

            RoomController.players.Add(p);

            // The player must be in RoomController.players before the new game screen is loaded.
            LoadingScreen.Load(this.ScreenManager,true,new PhysicsGameScreen());
        }
        #endregion


        #region Fade To Color
        /// <summary>
        /// Draws each active fade as a full virtual-screen rectangle using its texture, inside one
        /// sprite batch.
        /// </summary>
        public void FadeToColorDraw()
        {
            if (fade_list.Count == 0)
            {
                return;
            }

            this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            foreach (ScreenFadeStruct fader in fade_list)
            {
                // The effective alpha is fade_color.A / 255 * fade_alpha; for example, a color
                // with alpha 255 at fade_alpha 128 gives 128. FromNonPremultiplied then
                // premultiplies RGB to suit AlphaBlend.
                Color draw_color = Color.FromNonPremultiplied((int)fader.fade_color.R, (int)fader.fade_color.G, (int)fader.fade_color.B, (int)(byte)((((float)fader.fade_color.A) / 255f * fader.fade_alpha)));
                this.ScreenManager.SpriteBatch.Draw(fader.fade_texture,new Rectangle(0,0,Resolution.VWidth,Resolution.VHeight),draw_color);
            }


            this.ScreenManager.SpriteBatch.End();
        }

        /// <summary>
        /// Advances every fade by one step per call. A fade waits out a pause, ramps alpha by
        /// fade_speed toward 255 or 0, and at each end sets a pause of at least one call.
        /// fade_speed must be positive for a ramp to reach its end.
        /// </summary>
        public void FadeToColorUpdate()
        {
            if (fade_list.Count == 0)
            {
                return;
            }

            for (int i = 0; i < fade_list.Count; i++)
            {
                // While the counter runs, alpha stays unchanged; when it reaches zero on a fade
                // flagged to end, the fade is turned off and removed below in the same call.
                if (fade_list[i].temp_counter > 0)
                {
                    fade_list[i].temp_counter--;
                    if (fade_list[i].temp_counter == 0 && fade_list[i].will_end_fade)
                    {
                        fade_list[i].fading = false;
                    }
                }
                else if (fade_list[i].fade_alpha_increasing)
                {
                    fade_list[i].fade_alpha += fade_list[i].fade_speed;
                    // Alpha has to exceed 255 to end the ramp; for example, speed 5 starting from
                    // 0 passes 255 on the 52nd call and is clamped back to 255.
                    if (fade_list[i].fade_alpha > 255)
                    {
                        fade_list[i].fade_alpha = 255;
                        fade_list[i].fade_alpha_increasing = false;

                        // fade_out ends at full color, after its pause; out_then_in instead turns
                        // around and ramps back down.
                        if (fade_list[i].current_fade_mode == FadeModes.fade_out)
                        {
                            fade_list[i].will_end_fade = true;
                        }
                        //pause before fade out
                        fade_list[i].temp_counter = fade_list[i].fade_pause > 0 ? fade_list[i].fade_pause : 1;
                    }
                }
                else
                {
                    fade_list[i].fade_alpha -= fade_list[i].fade_speed;
                    // Dropping below 0 ends the downward ramp, which is the final leg for both
                    // fade_in and out_then_in.
                    if (fade_list[i].fade_alpha < 0)
                    {
                        fade_list[i].fade_alpha = 0;
                        fade_list[i].fade_alpha_increasing = true;

                        if (fade_list[i].current_fade_mode == FadeModes.fade_in || fade_list[i].current_fade_mode == FadeModes.out_then_in)
                        {
                            fade_list[i].will_end_fade = true;
                        }
                        //pause before fade in
                        fade_list[i].temp_counter = fade_list[i].fade_pause > 0 ? fade_list[i].fade_pause : 1;
                    }
                }

                // Stepping i back after RemoveAt keeps the next fade from being skipped.
                if (!fade_list[i].fading)
                {
                    fade_list.RemoveAt(i);
                    i--;
                }
            }
        }

        /// <summary>
        /// Queues a new fade that FadeToColorUpdate advances and FadeToColorDraw renders; speed is
        /// alpha units per update, and pause is the number of updates held at each end of a ramp.
        /// </summary>
        public void TriggerScreenFade(FadeModes mode, int speed, Texture2D tex, Color c, int pause)
        {
            ScreenFadeStruct fade_struct = new ScreenFadeStruct();
            fade_struct.fading = true;
            fade_struct.fade_color = c;
            fade_struct.fade_texture = tex;
            fade_struct.fade_speed = speed;
            fade_struct.fade_pause = pause;
            fade_struct.temp_counter = 0;
            fade_struct.will_end_fade = false;
            fade_struct.current_fade_mode = mode;
            // Modes that begin by covering the screen start clear and ramp up; fade_in starts
            // fully covered and ramps down.
            if (mode == FadeModes.out_then_in || mode == FadeModes.fade_out)
            {
                fade_struct.fade_alpha = 0;
                fade_struct.fade_alpha_increasing = true;
            }
            else
            {
                fade_struct.fade_alpha = 255;
                fade_struct.fade_alpha_increasing = false;
            }

            fade_list.Add(fade_struct);
        }
        #endregion
    }
}
