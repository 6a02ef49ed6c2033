/*
 * Reads the keyboard, the gamepad, the mouse and touch gestures once per frame through
 * InputHelper. It keeps a current and a previous snapshot of each device, so the query methods can
 * tell a fresh press or release (the state changed between the two snapshots) from a held key (the
 * current snapshot alone). Update must run once per frame before any query, because it shifts
 * current into previous and then samples the devices; a second call in the same frame makes every
 * press look stale. Mouse coordinates are rescaled into the game's own resolution, and that scaled
 * position drives the drawn cursor, which needs LoadContent first. The file also defines two
 * buffs: one only binds fixed buff data to an enemy source, and the other absorbs the first
 * nonzero hit once and plays a particle and a sound.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UberLibrary;
using Steamworks;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using System.Xml.Serialization;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers;

// InputHelper is declared in FarseerPhysics.SamplesFramework, the namespace GameScreen.HandleInput and
// the other callers name; the older copy in that folder is left out of the build.
namespace FarseerPhysics
{
    namespace SamplesFramework
    {
        /// <summary>
        /// A helper for reading input from keyboard and gamepad. This class tracks both
        /// the current and previous state of both input devices, and implements query
        /// methods for high level input actions such as "move up through the menu"
        /// or "pause the game".
        /// </summary>
        public class InputHelper
        {
            /// <summary>
            /// Snapshots for this frame; Update overwrites them after first copying them into the
            /// matching _last fields below.
            /// </summary>
            GamePadState _currentGamePadState;
            KeyboardState _currentKeyboardState;
            MouseState _currentMouseState;
            /// <summary>
            /// A gamepad state built from the keyboard, refreshed only while EnableVirtualStick is
            /// on.
            /// </summary>
            GamePadState _currentVirtualState;

            GamePadState _lastGamePadState;
            KeyboardState _lastKeyboardState;
            MouseState _lastMouseState;
            /// <summary>
            /// Copied from _currentVirtualState only while the virtual stick is enabled, so after
            /// the stick is re-enabled it still holds the value from the last enabled frame, not a
            /// neutral state.
            /// </summary>
            GamePadState _lastVirtualState;

            /// <summary>
            /// Cleared and refilled with every queued touch gesture in each Update.
            /// </summary>
            readonly List<GestureSample> _gestures = new List<GestureSample>();
            bool _handleVirtualStick;

            /// <summary>
            /// Direction of the scroll wheel as of the last Update: 1 for up, -1 for down, 0 for no
            /// change.
            /// </summary>
            int _wheel_scroll;

            /// <summary>
            /// This is the position of the mouse would on-screen.
            /// It is based off our resolution not the users.
            /// </summary>
            public Vector2 _cursor;
            /// <summary>
            /// Built from the current mouse state, which is already rescaled, so the point is in
            /// game resolution rather than window pixels.
            /// </summary>
            public Point MousePosition
            {
                get 
                {
                    MouseState t_ms = MouseState;
                    return new Point(t_ms.X, MouseState.Y);
                }
            }
            /// <summary>
            /// Set true by the constructor; ShowCursor, Draw and the cursor-moved check in Update
            /// all require it.
            /// </summary>
            bool _cursorIsValid;
            bool _cursorIsVisible;
            /// <summary>
            /// Starts true; Update sets it true whenever the gamepad state differs from the
            /// previous frame, and clears it once the timer measured from last_controller_time
            /// expires.
            /// </summary>
            public bool controller_active=true;
            /// <summary>
            /// Recomputed in every Update: true only when the cursor is valid and its position
            /// changed since the previous Update.
            /// </summary>
            public bool _cursorMoved;

            /// <summary>
            /// Total game time of the last frame in which the gamepad state changed; the timeout
            /// that clears controller_active is measured from here.
            /// </summary>
            TimeSpan last_controller_time=TimeSpan.Zero;

            /// <summary>
            /// This is the cursor image to be displayed.
            /// </summary>
            public Sprite _cursorSprite;
            /// <summary>
            /// Filled by LoadContent; _cursorSprite refers to one of these sprites and starts as
            /// _cursorDefault.
            /// </summary>
            public Sprite _cursorDefault;
            public Sprite _cursorArrow;
            public Sprite _cursorAlternate1;
            public Sprite _cursorAlternate2;

            ScreenManager _manager;
            Viewport _viewport;

            /// <summary>
            /// Starts every snapshot at its default state, so the first Update compares real input
            /// against a blank state; a key already held on that first frame therefore counts as
            /// newly pressed. The cursor starts hidden, and no content is loaded here.
            /// </summary>
            public InputHelper(ScreenManager manager)
            {
                _currentKeyboardState = new KeyboardState();
                _currentGamePadState = new GamePadState();
                _currentMouseState = new MouseState();
                _currentVirtualState = new GamePadState();

                _lastKeyboardState = new KeyboardState();
                _lastGamePadState = new GamePadState();
                _lastMouseState = new MouseState();
                _lastVirtualState = new GamePadState();

                _manager = manager;
                _cursorIsVisible = false;
                _cursorMoved = false;
                _cursorIsValid = true;
                _cursor = Vector2.Zero;
                _handleVirtualStick = false;
            }

            /// <summary>
            /// Gets the current state of the gamepad.
            /// </summary>
            public GamePadState GamePadState
            {
                get { return _currentGamePadState; }
            }

            /// <summary>
            /// Gets the current state of the keyboard.
            /// </summary>
            public KeyboardState KeyboardState
            {
                // Settable, so outside code can replace the current keyboard snapshot; the next
                // Update overwrites it.
                get { return _currentKeyboardState; }
                set { _currentKeyboardState = value; }
            }

            /// <summary>
            /// Gets the current state of the mouse
            /// </summary>
            public MouseState MouseState
            {
                // Settable like the keyboard snapshot; the next Update replaces it with a freshly
                // rescaled reading.
                get { return _currentMouseState; }
                set { _currentMouseState = value; }
            }

            public GamePadState VirtualState
            {
                get { return _currentVirtualState; }
            }

            /// <summary>
            /// Gets the gamepad state from the previous frame.
            /// </summary>
            public GamePadState PreviousGamePadState
            {
                get { return _lastGamePadState; }
            }

            /// <summary>
            /// Gets the keyboard state from the previous frame.
            /// </summary>
            public KeyboardState PreviousKeyboardState
            {
                // Writing this changes what the keyboard press and release helpers compare
                // against, until the next Update copies the current snapshot over it.
                get { return _lastKeyboardState; }
                set { _lastKeyboardState = value; }
            }

            /// <summary>
            /// Gets the mouse state from the previous frame
            /// </summary>
            public MouseState PreviousMouseState
            {
                // Writing this changes the baseline for the mouse press and release helpers until
                // the next Update.
                get { return _lastMouseState; }
                set { _lastMouseState = value; }
            }

            public GamePadState PreviousVirtualState
            {
                get { return _lastVirtualState; }
            }

            /// <summary>
            /// Returns true if the cursor is on-screen and able to be shown.
            /// </summary>
            public bool ShowCursor
            {
                // True only when both the flag set through the setter and the validity flag hold,
                // so setting true does not show the cursor while it is invalid.
                get
                {
                    return _cursorIsVisible && _cursorIsValid;
                }
                set
                {
                    _cursorIsVisible = value;
                }
            }

            public bool EnableVirtualStick
            {
                get { return _handleVirtualStick; }
                set { _handleVirtualStick = value; }
            }

            public Vector2 Cursor
            {
                get { return _cursor; }
            }

            public bool IsCursorMoved
            {
                get { return _cursorMoved; }
            }

            public bool IsCursorValid
            {
                get { return _cursorIsValid; }
            }

            /// <summary>
            /// Must run before Draw, which dereferences _cursorSprite. The viewport is captured
            /// once here and is not refreshed if the device's viewport changes later.
            /// </summary>
            public void LoadContent()
            {
                _cursorDefault = new Sprite(_manager.Content.Load<Texture2D>(@"Common/cursor"));
                _cursorAlternate1 = new Sprite(_manager.Content.Load<Texture2D>(@"Common/cursor2"));
                _cursorAlternate2 = new Sprite(_manager.Content.Load<Texture2D>(@"Common/cursor3"));
                _cursorArrow = new Sprite(_manager.Content.Load<Texture2D>(@"Common/cursor_arrow"));

                _cursorSprite = _cursorDefault;

                _viewport = _manager.GraphicsDevice.Viewport;
            }

            /// <summary>
            /// Helper for updating the input manager, call this from your root update.
            /// </summary>
            public void Update(GameTime gameTime)
            {

                // Shift current into previous before sampling, so the press and release helpers
                // compare this frame against the last one.
                _lastKeyboardState = _currentKeyboardState;
                _lastGamePadState = _currentGamePadState;
                _lastMouseState = _currentMouseState;
                
                // Kept behind the same flag as the refresh below, so the previous and current
                // virtual states stay paired only while the stick is enabled.
                if (_handleVirtualStick)
                {
                    _lastVirtualState = _currentVirtualState;
                }

                _currentKeyboardState = Keyboard.GetState();
                // Only player one's pad is read.
                _currentGamePadState = GamePad.GetState(PlayerIndex.One);
                if (_handleVirtualStick)
                {
                    // Must follow the keyboard read above, because HandleVirtualStickWin builds
                    // its state from _currentKeyboardState.
                    _currentVirtualState = HandleVirtualStickWin();
                }
                // Uses the rescaled state from GetMouseState, so every mouse coordinate the class
                // stores is in game resolution.
                _currentMouseState = GetMouseState();

                // Any difference between the two gamepad snapshots marks the controller as active
                // and restarts its timer.
                if (_currentGamePadState != _lastGamePadState)
                {
                    last_controller_time = gameTime.TotalGameTime;
                    controller_active = true;
                }

                // Once uber_Misc.has_time_expired reports that the 1.0f span from
                // last_controller_time has passed, the controller is treated as idle, and it stays
                // idle until the gamepad state changes again.
                if (controller_active && uber_Misc.has_time_expired(1.0f, last_controller_time,new RunersTime(gameTime.TotalGameTime,gameTime.ElapsedGameTime)))
                {
                    controller_active = false;
                }

                // ScrollWheelValue is cumulative, so only its change matters. Going from 120 to
                // 240 sets 1, and going from 240 to 120 sets -1. Any amount of movement within one
                // frame still yields a single step.
                if (_currentMouseState.ScrollWheelValue > _lastMouseState.ScrollWheelValue)
                {
                    _wheel_scroll = 1;
                }
                else if (_currentMouseState.ScrollWheelValue < _lastMouseState.ScrollWheelValue)
                {
                    _wheel_scroll = -1;
                }
                else
                {
                    _wheel_scroll = 0;
                }

                // Drain every pending gesture so that only this frame's gestures remain in the
                // list.
                _gestures.Clear();
                while (TouchPanel.IsGestureAvailable)
                {
                    _gestures.Add(TouchPanel.ReadGesture());
                }

                // On the first Update the old cursor is Vector2.Zero, so any mouse position other
                // than the origin reports a move.
                Vector2 t_old_cursor = _cursor;

                _cursor.X = _currentMouseState.X;
                _cursor.Y = _currentMouseState.Y;
                if (_cursorIsValid && t_old_cursor != _cursor)
                {
                    _cursorMoved = true;
                }
                else
                {
                    _cursorMoved = false;
                }
            }

            /// <summary>
            /// Reads the raw mouse, divides X by Resolution.WRatio and Y by Resolution.HRatio, and
            /// rounds each result; with a ratio of 2, raw X 1280 becomes 640. The scroll wheel and
            /// every button pass through unchanged. Being static, it needs no instance, but it also
            /// bypasses the snapshots kept by Update.
            /// </summary>
            public static MouseState GetMouseState()
            {
                MouseState mouseState = Mouse.GetState();
                MouseState adjusted_state = new MouseState(uber_Misc.Round(mouseState.X / Resolution.WRatio), uber_Misc.Round(mouseState.Y / Resolution.HRatio),
                                                    mouseState.ScrollWheelValue, mouseState.LeftButton, mouseState.MiddleButton, mouseState.RightButton,
                                                    mouseState.XButton1, mouseState.XButton2);

                return adjusted_state;
            }

            /// <summary>
            /// Applies the same scaling as GetMouseState but returns only the position.
            /// </summary>
            public static Point GetMousePoint()
            {
                MouseState mouseState = Mouse.GetState();
                MouseState adjusted_state = new MouseState(uber_Misc.Round(mouseState.X / Resolution.WRatio), uber_Misc.Round(mouseState.Y / Resolution.HRatio),
                                                    mouseState.ScrollWheelValue, mouseState.LeftButton, mouseState.MiddleButton, mouseState.RightButton,
                                                    mouseState.XButton1, mouseState.XButton2);

                return new Point(adjusted_state.X, adjusted_state.Y);
            }

            /// <summary>
            /// Helper for drawing the cursor
            /// </summary>
            public void Draw()
            {
                // Opens and closes its own SpriteBatch pass with
                // Resolution.getTransformationMatrix, so the cursor, stored in game resolution, is
                // scaled to the window. Call it outside any other Begin/End pair on the same
                // batch, since SpriteBatch rejects a nested Begin.
                if (_cursorIsVisible && _cursorIsValid)
                {
                    _manager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend,SamplerState.LinearClamp,DepthStencilState.Default,RasterizerState.CullNone,null,Resolution.getTransformationMatrix());
                    // The sprite origin is rounded so the image's anchor lands on a whole pixel at
                    // _cursor.
                    _manager.SpriteBatch.Draw(_cursorSprite.Texture, _cursor, null, Color.White, 0f, uber_Misc.Round(_cursorSprite.Origin), 1.0f, SpriteEffects.None, 0f);
                    _manager.SpriteBatch.End();
                }
            }

            /// <summary>
            /// Returns a gamepad state-like object from the keyboard input on Windows
            /// </summary>
            private GamePadState HandleVirtualStickWin()
            {
                // Setup a virtual stick that helps handling Win/Mac simultaniously with Gamepad on Xbox.
                Vector2 virtualStick = Vector2.Zero;
                // WASD becomes the left stick with Y positive upward, as gamepad thumbsticks
                // report it; Space maps to the A button and LeftControl to B.
                List<Buttons> virtualButtons = new List<Buttons>();

                if (_currentKeyboardState.IsKeyDown(Keys.A))
                    virtualStick.X -= 1f;
                if (_currentKeyboardState.IsKeyDown(Keys.S))
                    virtualStick.Y -= 1f;
                if (_currentKeyboardState.IsKeyDown(Keys.D))
                    virtualStick.X += 1f;
                if (_currentKeyboardState.IsKeyDown(Keys.W))
                    virtualStick.Y += 1f;

                if (_currentKeyboardState.IsKeyDown(Keys.Space))
                    virtualButtons.Add(Buttons.A);
                if (_currentKeyboardState.IsKeyDown(Keys.LeftControl))
                    virtualButtons.Add(Buttons.B);

                // Diagonals are normalized: W with A gives (-1, 1), which becomes about (-0.707,
                // 0.707), so the length matches a single key. Opposite keys cancel to zero, and
                // zero is left alone because normalizing a zero vector yields NaN.
                if (virtualStick != Vector2.Zero)
                    virtualStick.Normalize();

                GamePadState virtualGamePad = new GamePadState(virtualStick, Vector2.Zero, 0f, 0f, virtualButtons.ToArray());
                return virtualGamePad;
            }

            /// <summary>
            /// Returns a neutral virtual pad: both sticks centered, both triggers at zero, and no
            /// buttons.
            /// </summary>
            private GamePadState HandleVirtualStickWP7()
            {
                List<Buttons> virtualButtons = new List<Buttons>();

                Vector2 virtualStick = Vector2.Zero;

                GamePadState virtualGamePad = new GamePadState(virtualStick, Vector2.Zero, 0f, 0f, virtualButtons.ToArray());
                return virtualGamePad;
            }

            /// <summary>
            /// Helper for checking if a key was newly pressed during this update.
            /// </summary>
            public bool IsNewKeyPress(Keys key)
            {
                // True only on the first frame the key is down; a held key returns false
                // afterwards.
                return (_currentKeyboardState.IsKeyDown(key) &&
                        _lastKeyboardState.IsKeyUp(key));
            }

            /// <summary>
            /// Helper for checking if a key was newly pressed during this update.
            /// </summary>
            public bool IsNewKeyPress(ControlKey key)
            {
                // A ControlKey bound to a mouse button is answered from the mouse snapshots; any
                // other binding is answered from its key.
                if (key.mouseKey)
                {
                    return IsNewMouseButtonPress(key.mouseButton);
                }
                return (_currentKeyboardState.IsKeyDown(key.key) &&
                        _lastKeyboardState.IsKeyUp(key.key));
            }

            public bool IsNewKeyRelease(Keys key)
            {
                return (_currentKeyboardState.IsKeyUp(key) &&
                        _lastKeyboardState.IsKeyDown(key));
            }

            /// <summary>
            /// Mirror of the ControlKey press check: true on the first frame the binding is up
            /// after being down.
            /// </summary>
            public bool IsNewKeyRelease(ControlKey key)
            {
                if (key.mouseKey)
                {
                    return IsNewMouseButtonRelease(key.mouseButton);
                }
                return (_currentKeyboardState.IsKeyUp(key.key) &&
                        _lastKeyboardState.IsKeyDown(key.key));
            }

            /// <summary>
            /// Helper for checking if a button was newly pressed during this update.
            /// </summary>
            public bool IsNewButtonPress(Buttons button)
            {
                // True only on the frame the button goes down on player one's pad.
                return (_currentGamePadState.IsButtonDown(button) &&
                        _lastGamePadState.IsButtonUp(button));
            }

            public bool IsNewButtonRelease(Buttons button)
            {
                return (_lastGamePadState.IsButtonDown(button) &&
                        _currentGamePadState.IsButtonUp(button));
            }

            /// <summary>
            /// Edge test for each button; any value outside the five cases listed is never reported
            /// as a press.
            /// </summary>
            public bool IsNewMouseButtonPress(MouseButtons button)
            {
                switch (button)
                {
                    case MouseButtons.LeftButton:
                        return (_currentMouseState.LeftButton == ButtonState.Pressed && _lastMouseState.LeftButton == ButtonState.Released);
                    case MouseButtons.RightButton:
                        return (_currentMouseState.RightButton == ButtonState.Pressed && _lastMouseState.RightButton == ButtonState.Released);
                    case MouseButtons.MiddleButton:
                        return (_currentMouseState.MiddleButton == ButtonState.Pressed && _lastMouseState.MiddleButton == ButtonState.Released);
                    case MouseButtons.ExtraButton1:
                        return (_currentMouseState.XButton1 == ButtonState.Pressed && _lastMouseState.XButton1 == ButtonState.Released);
                    case MouseButtons.ExtraButton2:
                        return (_currentMouseState.XButton2 == ButtonState.Pressed && _lastMouseState.XButton2 == ButtonState.Released);
                    default:
                        return false;
                }
            }

            public bool IsNewMouseButtonRelease(MouseButtons button)
            {
                switch (button)
                {
                    case MouseButtons.LeftButton:
                        return (_lastMouseState.LeftButton== ButtonState.Pressed && _currentMouseState.LeftButton == ButtonState.Released);
                    case MouseButtons.RightButton:
                        return (_lastMouseState.RightButton == ButtonState.Pressed && _currentMouseState.RightButton == ButtonState.Released);
                    case MouseButtons.MiddleButton:
                        return (_lastMouseState.MiddleButton == ButtonState.Pressed && _currentMouseState.MiddleButton == ButtonState.Released);
                    case MouseButtons.ExtraButton1:
                        return (_lastMouseState.XButton1 == ButtonState.Pressed && _currentMouseState.XButton1 == ButtonState.Released);
                    case MouseButtons.ExtraButton2:
                        return (_lastMouseState.XButton2 == ButtonState.Pressed && _currentMouseState.XButton2 == ButtonState.Released);
                    default:
                        return false;
                }
            }
        

            /// <summary>
            /// Checks for a "menu select" input action.
            /// </summary>
            public bool IsMenuSelect()
            {
                // Edge trigger that fires once per press of Enter or A; IsMenuPressed below is the
                // held form of the same pair.
                return IsNewKeyPress(Keys.Enter) || IsNewButtonPress(Buttons.A);
            }

            public bool IsMenuPressed()
            {
                return _currentKeyboardState.IsKeyDown(Keys.Enter) || _currentGamePadState.IsButtonDown(Buttons.A);
            }

            public bool OldIsMenuPressed()
            {
                // Held test over a wider set of inputs: Space, Enter, A, Start or the left mouse
                // button.
                return _currentKeyboardState.IsKeyDown(Keys.Space) || _currentKeyboardState.IsKeyDown(Keys.Enter) || _currentGamePadState.IsButtonDown(Buttons.A) || _currentGamePadState.IsButtonDown(Buttons.Start) || _currentMouseState.LeftButton == ButtonState.Pressed;
            }

            public bool IsMenuReleased()
            {
                return IsNewKeyRelease(Keys.Enter) || IsNewButtonRelease(Buttons.A);
            }

            public bool OldIsMenuReleased()
            {
                // The last term tests only the current left button, so this returns true on every
                // frame the left button is up, not only on the frame it is let go.
                return IsNewKeyRelease(Keys.Enter) || IsNewButtonRelease(Buttons.A)||_currentMouseState.LeftButton==ButtonState.Released;
            }


            /// <summary>
            /// Checks for a "pause the game" input action.
            /// </summary>
            public bool IsPauseGame()
            {
                // Checks the same inputs as IsPauseMenuCancel: Escape or Start, edge triggered.
                return IsNewKeyPress(Keys.Escape) || IsNewButtonPress(Buttons.Start);
            }

            /// <summary>
            /// Checks for a "menu cancel" input action.
            /// </summary>
            public bool IsPauseMenuCancel()
            {
                return IsNewKeyPress(Keys.Escape) || IsNewButtonPress(Buttons.Start);
            }
            public bool IsMenuCancel()
            {
                // Escape or B, edge triggered; IsBackPress checks the same pair.
                return IsNewKeyPress(Keys.Escape) || IsNewButtonPress(Buttons.B);
            }

            /// <summary>
            /// One-press menu steps: the A/D and arrow keys or the left stick, whatever the bindings.
            /// </summary>
            public bool IsLeft()
            {
                // Stick directions count as buttons, so this fires on the frame the left stick
                // first tips left.
                return IsNewKeyPress(Keys.A) || IsNewKeyPress(Keys.Left) || IsNewButtonPress(Buttons.LeftThumbstickLeft);
            }
            public bool IsRight()
            {
                return IsNewKeyPress(Keys.D) || IsNewKeyPress(Keys.Right) || IsNewButtonPress(Buttons.LeftThumbstickRight);
            }

            public bool IsControllerLeftDown()
            {
                // Reads only the held state of the D-pad; the keyboard is not consulted.
                return _currentGamePadState.IsButtonDown(Buttons.DPadLeft);
            }
            public bool IsControllerRightDown()
            {
                return _currentGamePadState.IsButtonDown(Buttons.DPadRight);
            }
            public bool IsControllerUpDown()
            {
                return _currentGamePadState.IsButtonDown(Buttons.DPadUp);
            }
            public bool IsControllerDownDown()
            {
                 return _currentGamePadState.IsButtonDown(Buttons.DPadDown);
            }

            /// <summary>
            /// Reports the bound key held, every frame. The bindings in Globals are keyboard keys.
            /// </summary>
            public bool IsLeftDown()
            {
                // These held checks follow the rebindable keys in Globals but pair them with the
                // fixed D-pad; the Press methods below are their one-frame counterparts.
                return _currentKeyboardState.IsKeyDown(Globals.key_left)|| _currentGamePadState.IsButtonDown(Buttons.DPadLeft) ;
            }
            public bool IsRightDown()
            {
                return _currentKeyboardState.IsKeyDown(Globals.key_right)|| _currentGamePadState.IsButtonDown(Buttons.DPadRight) ;
            }
            public bool IsUpDown()
            {
                return _currentKeyboardState.IsKeyDown(Globals.key_up)|| _currentGamePadState.IsButtonDown(Buttons.DPadUp) ;
            }
            public bool IsDownDown()
            {
                return _currentKeyboardState.IsKeyDown(Globals.key_down)|| _currentGamePadState.IsButtonDown(Buttons.DPadDown) ;
            }

            public bool IsUpPress()
            {
                return IsNewKeyPress(Globals.key_up) || IsNewButtonPress(Buttons.DPadUp);
            }
            public bool IsRightPress()
            {
                return IsNewKeyPress(Globals.key_right) || IsNewButtonPress(Buttons.DPadRight);
            }
            public bool IsLeftPress()
            {
                return IsNewKeyPress(Globals.key_left) || IsNewButtonPress(Buttons.DPadLeft);
            }
            public bool IsDownPress()
            {
                return IsNewKeyPress(Globals.key_down) || IsNewButtonPress(Buttons.DPadDown);
            }
            /// <summary>
            /// These ignore the bindings and always use the arrow keys together with the D-pad.
            /// </summary>
            public bool IsUpArrowPress()
            {
                return IsNewKeyPress(Keys.Up) || IsNewButtonPress(Buttons.DPadUp);
            }
            public bool IsRightArrowPress()
            {
                return IsNewKeyPress(Keys.Right) || IsNewButtonPress(Buttons.DPadRight);
            }
            public bool IsLeftArrowPress()
            {
                return IsNewKeyPress(Keys.Left) || IsNewButtonPress(Buttons.DPadLeft);
            }
            public bool IsDownArrowPress()
            {
                return IsNewKeyPress(Keys.Down) || IsNewButtonPress(Buttons.DPadDown);
            }

            /// <summary>
            /// Reports the key held every frame.
            /// </summary>
            public bool IsSpecialPress()
            {
                return _currentKeyboardState.IsKeyDown(Globals.key_special);
            }

            public bool IsPastePress()
            {
                // V must be newly pressed while either Control key is down; Control may have been
                // held since an earlier frame.
                if (IsNewKeyPress(Keys.V) && (_currentKeyboardState.IsKeyDown(Keys.LeftControl) || _currentKeyboardState.IsKeyDown(Keys.RightControl)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public bool IsBackPress()
            {
                return IsNewKeyPress(Keys.Escape) || IsNewButtonPress(Buttons.B);
            }

            /// <summary>
            /// Single-frame checks on keys that can be rebound through Globals.
            /// </summary>
            public bool IsInventoryPress()
            {
                return (IsNewKeyPress(Globals.key_inventory));
            }
            public bool IsPausePress()
            {
                return (IsNewKeyPress(Globals.key_pause));
            }
            public bool IsMapPress()
            {
                return (IsNewKeyPress(Globals.key_map));
            }
            /// <summary>
            /// Held form of IsMapPress; the KeyboardState property returns the same current
            /// snapshot.
            /// </summary>
            public bool IsMapDown()
            {
                return KeyboardState.IsKeyDown(Globals.key_map);
            }

            /// <summary>
            /// Reports the held state.
            /// </summary>
            public bool IsStatisticsPress()
            {
                return _currentKeyboardState.IsKeyDown(Globals.key_statistics);
            }

            /// <summary>
            /// Fires on the frame the statistics key is let go; together with the held check above,
            /// a caller can act while the key is held and again on release.
            /// </summary>
            public bool IsStatisticsRelease()
            {
                return IsNewKeyRelease(Globals.key_statistics);
            }

            /// <summary>
            /// All three forward to IsNewKeyPress and differ only in name; the ControlKey form also
            /// covers mouse bindings.
            /// </summary>
            public bool IsSpecificKeyPress(ControlKey key)
            {
                return IsNewKeyPress(key);
            }
            public bool IsSpecificKeyPress(Keys key)
            {
                return IsNewKeyPress(key);
            }
            public bool IsSpecificDebugKeyPress(Keys key)
            {
                return IsNewKeyPress(key);
            }

            /// <summary>
            /// Each cast slot fires once per press of its key from Globals.
            /// </summary>
            public bool IsCastSlot1()
            {
                return (IsNewKeyPress(Globals.key_num_slot_1));
            }
            public bool IsCastSlot2()
            {
                return (IsNewKeyPress(Globals.key_num_slot_2));
            }
            public bool IsCastSlot3()
            {
                return (IsNewKeyPress(Globals.key_num_slot_3));
            }
            public bool IsCastSlot4()
            {
                return (IsNewKeyPress(Globals.key_num_slot_4));
            }

            public bool IsMusicToggle()
            {
                // A Ctrl+M edge; GetPressedChar also reports "m" on the same frame.
                if (IsNewKeyPress(Keys.M) && (_currentKeyboardState.IsKeyDown(Keys.LeftControl) || _currentKeyboardState.IsKeyDown(Keys.RightControl)))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            public bool Is1Press()
            {
                // Top-row digit keys D1 to D5, not the numeric keypad.
                return IsNewKeyPress(Keys.D1);
            }
            public bool Is2Press()
            {
                return IsNewKeyPress(Keys.D2);
            }
            public bool Is3Press()
            {
                return IsNewKeyPress(Keys.D3);
            }
            public bool Is4Press()
            {
                return IsNewKeyPress(Keys.D4);
            }
            public bool Is5Press()
            {
                return IsNewKeyPress(Keys.D5);
            }
            public bool IsDebug1Press()
            {
                return IsNewKeyPress(Keys.P);
            }
            public bool IsDebugScreenPress()
            {
                // Always false, whatever the input.
                return (false);
            }
            public bool IsLeftFire()
            {
                // Held, not edge triggered. The left mouse button pairs with the right shoulder,
                // and the right mouse button with the left shoulder.
                return _currentMouseState.LeftButton == ButtonState.Pressed || _currentGamePadState.IsButtonDown(Buttons.RightShoulder);
            }

            public bool IsRightFire()
            {
                return _currentMouseState.RightButton == ButtonState.Pressed || _currentGamePadState.IsButtonDown(Buttons.LeftShoulder);
            }

            public bool IsLeftClick()
            {
                return IsNewMouseButtonPress(MouseButtons.LeftButton);
            }

            public bool IsScrollWheelUp()
            {
                // Reads the direction stored by the latest Update, so it stays true for exactly
                // one frame per wheel change.
                if (_wheel_scroll > 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public bool IsScrollWheelDown()
            {
                if (_wheel_scroll < 0)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }

            public bool IsPressedChar()
            {
                // Runs the whole letter scan of GetPressedChar again; an empty result means no
                // letter was newly pressed.
                if (GetPressedChar().Equals(""))
                {
                    return false;
                }
                else
                {
                    return true;
                }
            }

            public string GetPressedChar()
            {
                // Scans A to Z in order and returns the first newly pressed letter in lower case.
                // If A and C go down in the same frame, only "a" is returned and that press of C
                // is not reported. Shift is not consulted, and a held letter returns nothing after
                // its first frame.
                if (IsNewKeyPress(Keys.A))
                {
                    return "a";
                }
                else if (IsNewKeyPress(Keys.B))
                {
                    return "b";
                }
                else if (IsNewKeyPress(Keys.C))
                {
                    return "c";
                }
                else if (IsNewKeyPress(Keys.D))
                {
                    return "d";
                }
                else if (IsNewKeyPress(Keys.E))
                {
                    return "e";
                }
                else if (IsNewKeyPress(Keys.F))
                {
                    return "f";
                }
                else if (IsNewKeyPress(Keys.G))
                {
                    return "g";
                }
                else if (IsNewKeyPress(Keys.H))
                {
                    return "h";
                }
                else if (IsNewKeyPress(Keys.I))
                {
                    return "i";
                }
                else if (IsNewKeyPress(Keys.J))
                {
                    return "j";
                }
                else if (IsNewKeyPress(Keys.K))
                {
                    return "k";
                }
                else if (IsNewKeyPress(Keys.L))
                {
                    return "l";
                }
                else if (IsNewKeyPress(Keys.M))
                {
                    return "m";
                }
                else if (IsNewKeyPress(Keys.N))
                {
                    return "n";
                }
                else if (IsNewKeyPress(Keys.O))
                {
                    return "o";
                }
                else if (IsNewKeyPress(Keys.P))
                {
                    return "p";
                }
                else if (IsNewKeyPress(Keys.Q))
                {
                    return "q";
                }
                else if (IsNewKeyPress(Keys.R))
                {
                    return "r";
                }
                else if (IsNewKeyPress(Keys.S))
                {
                    return "s";
                }
                else if (IsNewKeyPress(Keys.T))
                {
                    return "t";
                }
                else if (IsNewKeyPress(Keys.U))
                {
                    return "u";
                }
                else if (IsNewKeyPress(Keys.V))
                {
                    return "v";
                }
                else if (IsNewKeyPress(Keys.W))
                {
                    return "w";
                }
                else if (IsNewKeyPress(Keys.X))
                {
                    return "x";
                }
                else if (IsNewKeyPress(Keys.Y))
                {
                    return "y";
                }
                else if (IsNewKeyPress(Keys.Z))
                {
                    return "z";
                }
                // Empty string when no letter key went down this frame.
                return "";
            }





        }
    }
}

namespace Runers
{
    namespace Objects.Buffs
    {
        /// <summary>
        /// Binds the fixed entry 352 of the master buff list to an enemy source and defines nothing
        /// beyond its constructor.
        /// </summary>
        class Enemy_Chaos_Knight_Buff : Buff
        {
            public Enemy_Chaos_Knight_Buff(Updatable source)
            {
                buff_data = MasterSpellObject.master_buff_list[352];//Enemy Chaos Knight buff
                source_type = UpdatableType.Enemy;
                this.source = source;
            }
        }
        /// <summary>
        /// A one-shot damage shield: triggered starts false and, once OnHitReaction sets it, stays
        /// set for the life of this instance.
        /// </summary>
        class Trait_Impromptu_Armor_Buff : Buff
        {
            public bool triggered;
            SpellCastData spell_cast_data;

            public Trait_Impromptu_Armor_Buff(Updatable source)
            {
                buff_data = MasterSpellObject.master_buff_list[312];//Impromptu Armor Buff
                source_type = UpdatableType.Spell;
                this.source = source;
            }

            /// <summary>
            /// Requires buff to be a Trait_Impromptu_Armor_Buff, since the as cast yields null for
            /// any other type and the next line would throw. The first call with nonzero damage
            /// sets triggered, writes 0 back through the ref so the caller sees the hit absorbed,
            /// and plays the break particle and sound; later calls leave damage untouched. For
            /// example, hits of 0, 40 and 25 come out as 0, 0 and 25. Negative damage also counts
            /// as nonzero and uses up the shield.
            /// </summary>
            public static void OnHitReaction(Buff buff, Updatable target, ref Updatable source, ref float damage)
            {
                Trait_Impromptu_Armor_Buff impromptu_buff = (buff as Trait_Impromptu_Armor_Buff);
                if (!impromptu_buff.triggered && damage != 0)
                {
                    impromptu_buff.triggered = true;
                    damage = 0;

                    // The particle is registered by its path and triggered at the afflicted
                    // updatable's pixel position; the sound plays at that updatable's physics body
                    // position.
                    buff.afflicted_updatable.screen_source.TriggerPEMParticle
                      (
                      buff.afflicted_updatable.screen_source.RegisterPEMParticle("particles/non_spell_xml/impromptu_armor_activate"),
                      buff.afflicted_updatable.MyPositionInPixels
                      );

                    buff.afflicted_updatable.screen_source.PlaySEMSoundEffect
                    (
                        buff.afflicted_updatable.body.Position,
                        buff.afflicted_updatable.screen_source.RegisterSEMSoundEffect("sfx/player/impromptu_armor_break"),
                        0.11f,
                        1
                    );
                }
            }
        }
    }

}
