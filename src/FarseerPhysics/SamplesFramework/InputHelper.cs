/*
 * Keeps a current and a previous snapshot of the keyboard, player one's gamepad, the mouse and an
 * optional keyboard-driven virtual gamepad, so callers can tell a fresh press or release from a
 * key that is held. Update must run once per frame before any query: it moves each current state
 * into the previous slot, polls new states, works out the scroll direction, drains pending touch
 * gestures and recomputes the cursor position and its moved flag. Mouse coordinates are divided by
 * the Runers.Resolution width and height ratios before they are stored, and Draw renders the
 * cursor sprite with the matching Resolution transformation matrix. LoadContent must run before
 * Draw, because it loads the cursor sprite.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.ScreenSystem;
using Runers.Utilities;
using System.Linq;

namespace FarseerPhysics.SamplesFramework
{
    /// <summary>
    /// The query methods only compare the snapshots taken by the last Update, so all callers in one
    /// frame see the same answers however often they ask.
    /// </summary>
    public class InputHelper
    {
        /// <summary>
        /// Current and previous mouse snapshots, shifted on each Update; the coordinates are
        /// already scaled by GetMouseState.
        /// </summary>
        MouseState _currentMouseState, _lastMouseState;
        GamePadState _currentGamePadState;
        GamePadState _lastGamePadState;
        KeyboardState _currentKeyboardState;
        KeyboardState _lastKeyboardState;


        /// <summary>
        /// Cleared and refilled with every available touch gesture on each Update, so it holds only
        /// the current frame's gestures.
        /// </summary>
        List<GestureSample> _gestures = new List<GestureSample>();

        /// <summary>
        /// Synthetic gamepad states built from the keyboard; both are refreshed only while the
        /// virtual stick is enabled, and otherwise keep their last values.
        /// </summary>
        GamePadState _currentVirtualState;
        GamePadState _lastVirtualState;

        bool _handleVirtualStick;

        /// <summary>
        /// Sign of the wheel change in the last Update: 1 for up, -1 for down, 0 for none.
        /// </summary>
        int _wheel_scroll;

        // added for mouse cursor controller!!!
        private Vector2 _cursor;
        /// <summary>
        /// Set to true in the constructor; ShowCursor, Draw and the moved flag all require it.
        /// </summary>
        private bool _cursorIsValid;
        private bool _cursorIsVisible;
        /// <summary>
        /// True only for an Update in which the cursor position changed while the cursor was valid.
        /// </summary>
        public bool _cursorMoved;
        /// <summary>
        /// Stays null until LoadContent runs, so Draw must not be reached before that.
        /// </summary>
        public Sprite _cursorSprite;

        ScreenManager _manager;
        /// <summary>
        /// Captured once in LoadContent and not refreshed afterwards.
        /// </summary>
        Viewport _viewport;
        /// <summary>
        /// Reads the snapshot from the last Update, not the live mouse, so the value stays fixed
        /// until the next Update and is already in scaled coordinates.
        /// </summary>
        public Point MousePosition
        {
            get
            {
                MouseState current = this.MouseState;    // Current mouse position

                return new Point(current.X, this.MouseState.Y); // ie. centered on click point
            }
        }
        /// <summary>
        /// All snapshots start as default states with nothing pressed. A key held when the program
        /// starts therefore reports as a new press on the first Update.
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
        public GamePadState GamePadState
        {
            get { return _currentGamePadState; }
        }

        public KeyboardState KeyboardState
        {
            get { return _currentKeyboardState; }
            set { _currentKeyboardState = value; }
        }
        public MouseState MouseState
        {
            get { return _currentMouseState; }
            set { _currentMouseState = value; }
        }

        public GamePadState VirtualState
        {
            get { return _currentVirtualState; }
        }

        public GamePadState PreviousGamePadState
        {
            get { return _lastGamePadState; }
        }
        public KeyboardState PreviousKeyboardState
        {
            get { return _lastKeyboardState; }
            set { _lastKeyboardState = value; }
        }
        public MouseState PreviousMouseState
        {
            get { return _lastMouseState; }
            set { _lastMouseState = value; }
        }
        public GamePadState PreviousVirtualState
        {
            get { return _lastVirtualState; }
        }
        /// <summary>
        /// The getter needs both visibility and validity, while the setter changes only visibility.
        /// </summary>
        public bool ShowCursor
        {
            get { return (_cursorIsVisible && _cursorIsValid); }
            set { _cursorIsVisible = value; }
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
        /// Loads the "Common/cursor" texture into a Sprite through the manager's content loader and
        /// records the current viewport.
        /// </summary>
        public void LoadContent()
        {
            _cursorSprite = new Sprite(_manager.Content.Load<Texture2D>("Common/cursor"));
            _viewport = _manager.GraphicsDevice.Viewport;
        }

        /// <summary>
        /// Updates the input state
        /// </summary>
        public void Update(GameTime gameTime)
        {
            // The previous states must be copied before polling. If the new state were read first,
            // previous and current would be identical and no press or release could ever be
            // detected.
            _lastKeyboardState = _currentKeyboardState;
            _lastGamePadState = _currentGamePadState;
            _lastMouseState = _currentMouseState;
            // The previous virtual state shifts only while the stick is enabled, so after it is
            // switched off both virtual snapshots freeze.
            if (_handleVirtualStick)
            {
                _lastVirtualState = _currentVirtualState;
            }

            _currentKeyboardState = Keyboard.GetState();
            _currentGamePadState = GamePad.GetState(PlayerIndex.One);
            // Uses the scaled mouse state, so the cursor and the button checks share one
            // coordinate space.
            _currentMouseState = GetMouseState();
            if (_handleVirtualStick)
            {
                // Reads _currentKeyboardState, so it has to run after the keyboard poll above to
                // see this frame's keys.
                _currentVirtualState = HandleVirtualStickWin();
            }

            // ScrollWheelValue is cumulative, so only the difference between frames matters. For
            // example, going from 120 to 240 gives 1, and going from 240 to 120 gives -1. The size
            // of the change is dropped and only its sign is kept.
            if (_currentMouseState.ScrollWheelValue > _lastMouseState.ScrollWheelValue)
            { _wheel_scroll = 1; }
            else if (_currentMouseState.ScrollWheelValue < _lastMouseState.ScrollWheelValue)
            { _wheel_scroll = -1; }
            else
            { _wheel_scroll = 0; }

            // Cleared first so gestures from earlier frames don't build up. The loop then reads
            // gestures until the panel reports none left.
            _gestures.Clear();
            while (TouchPanel.IsGestureAvailable)
            {
                _gestures.Add(TouchPanel.ReadGesture());
            }

            // our cursor updating
            Vector2 lastcur = _cursor;

            // The cursor copies the scaled mouse position, so it matches MousePosition for the
            // same frame.
            _cursor.X = _currentMouseState.X;
            _cursor.Y = _currentMouseState.Y;

            // Moving from (100,50) to (100,51) sets the flag, and staying at (100,51) clears it on
            // the next Update. While the cursor is invalid the flag stays false.
            if (_cursorIsValid && lastcur != _cursor)
            {
                _cursorMoved = true;
            }
            else
            {
                _cursorMoved = false;
            }
        }

        /// <summary>
        /// Polls the live mouse, divides X by WRatio and Y by HRatio, and rounds the results with
        /// uber_Misc.Round. The wheel value and all five buttons are kept unchanged. For example,
        /// with WRatio 2 a raw X of 640 becomes 320. Being static, it ignores the snapshots held by
        /// Update.
        /// </summary>
        public static MouseState GetMouseState()
        {
            var MouseState = Mouse.GetState();
            var shift = new MouseState(
                    UberLibrary.uber_Misc.Round(MouseState.X / Runers.Resolution.WRatio),
                    UberLibrary.uber_Misc.Round(MouseState.Y / Runers.Resolution.HRatio),
                    MouseState.ScrollWheelValue,
                    MouseState.LeftButton, MouseState.MiddleButton, MouseState.RightButton, MouseState.XButton1, MouseState.XButton2);
            return shift;
        }

        /// <summary>
        /// Does the same scaling as GetMouseState but returns only the point. Because it reads the
        /// live mouse, it can differ from MousePosition within a single frame.
        /// </summary>
        public static Point GetMousePoint()
        {
            var MouseState = Mouse.GetState();
            var shift = new MouseState(
                    UberLibrary.uber_Misc.Round(MouseState.X / Runers.Resolution.WRatio),
                    UberLibrary.uber_Misc.Round(MouseState.Y / Runers.Resolution.HRatio),
                    MouseState.ScrollWheelValue,
                    MouseState.LeftButton, MouseState.MiddleButton, MouseState.RightButton, MouseState.XButton1, MouseState.XButton2);

            return new Point(shift.X, shift.Y);
        }

        /// <summary>
        /// Runs its own Begin/End pair on the shared SpriteBatch, so it must not be called while
        /// that batch is already inside Begin. The sprite is drawn at the cursor with its rounded
        /// origin, a white tint and scale 1.
        /// </summary>
        public void Draw()
        {
            if (_cursorIsVisible && _cursorIsValid)
            {
                _manager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Runers.Resolution.getTransformationMatrix());
                _manager.SpriteBatch.Draw(_cursorSprite.Texture,
                                       _cursor,
                                       null,
                                       Color.White,
                                       0.0f,
                                       UberLibrary.uber_Misc.Round(_cursorSprite.Origin),
                                       1.0f,
                                       SpriteEffects.None,
                                       0);
                _manager.SpriteBatch.End();
            }
        }
        /// <summary>
        /// Turns keys into a gamepad state: A/D move left stick X by -1/+1, and S/W move Y by
        /// -1/+1, with up positive. Opposite keys cancel, so A and D together give X 0. Space maps
        /// to button A and LeftControl to button B. Triggers and the right stick stay at zero.
        /// </summary>
        private GamePadState HandleVirtualStickWin()
        {
            Vector2 direction = Vector2.Zero;
            List<Buttons> buttons = new List<Buttons>();

            if (_currentKeyboardState.IsKeyDown(Keys.A))
                direction.X -= 1;
            if (_currentKeyboardState.IsKeyDown(Keys.S))
                direction.Y -= 1;
            if (_currentKeyboardState.IsKeyDown(Keys.D))
                direction.X += 1;
            if (_currentKeyboardState.IsKeyDown(Keys.W))
                direction.Y += 1;

            if (_currentKeyboardState.IsKeyDown(Keys.Space))
                buttons.Add(Buttons.A);

            if (_currentKeyboardState.IsKeyDown(Keys.LeftControl))
                buttons.Add(Buttons.B);


            // A diagonal such as W+D gives (1,1), which is normalized to about (0.707,0.707) so
            // diagonals aren't faster. The zero vector is skipped because normalizing it would
            // divide by zero.
            if (direction != Vector2.Zero)
                direction.Normalize();

            return new GamePadState(direction, Vector2.Zero, 0, 0, buttons.ToArray<Buttons>());
        }
        /// <summary>
        /// Builds a neutral state with no stick direction and no buttons pressed.
        /// </summary>
        private GamePadState HandleVirtualStickWP7()
        {
            List<Buttons> buttons = new List<Buttons>();
            Vector2 direction = Vector2.Zero;
            
            return new GamePadState(direction, Vector2.Zero, 0, 0, buttons.ToArray<Buttons>());
        }
        /// <summary>
        /// Returns true if a new key has been pressed
        /// </summary>
        public bool IsNewKeyPress(Keys key)
        {
            // True on exactly one Update: the first frame the key is down after being up. While
            // the key is held it returns false.
            return (_currentKeyboardState.IsKeyDown(key) && _lastKeyboardState.IsKeyUp(key));
        }

        /// <summary>
        /// Returns true if a new key has been released
        /// </summary>
        public bool IsNewKeyRelease(Keys key)
        {
            return (_lastKeyboardState.IsKeyDown(key) && _currentKeyboardState.IsKeyUp(key));
        }

        /// <summary>
        /// Returns true if a new button has been pressed
        /// </summary>
        public bool IsNewButtonPress(Buttons button)
        {
            // Uses the same edge test as the key checks, applied to player one's gamepad
            // snapshots.
            return (_currentGamePadState.IsButtonDown(button) && _lastGamePadState.IsButtonUp(button));
        }

        /// <summary>
        /// Returns true if a new button has been released
        /// </summary>
        public bool IsNewButtonRelease(Buttons button)
        {
            return (_lastGamePadState.IsButtonDown(button) && _currentGamePadState.IsButtonUp(button));
        }

        /// <summary>
        /// Returns true if a new mouse button has been pressed
        /// </summary>
        public bool IsNewMouseButtonPress(MouseButtons button)
        {
            // Maps each MouseButtons value to the matching MouseState field. Any other value
            // returns false.
            switch (button)
            {
                case MouseButtons.LeftButton:
                    return (_currentMouseState.LeftButton == ButtonState.Pressed &&
                        _lastMouseState.LeftButton == ButtonState.Released);
                case MouseButtons.RightButton:
                    return (_currentMouseState.RightButton == ButtonState.Pressed &&
                        _lastMouseState.RightButton == ButtonState.Released);
                case MouseButtons.MiddleButton:
                    return (_currentMouseState.MiddleButton == ButtonState.Pressed &&
                        _lastMouseState.MiddleButton == ButtonState.Released);
                case MouseButtons.ExtraButton1:
                    return (_currentMouseState.XButton1 == ButtonState.Pressed &&
                        _lastMouseState.XButton1 == ButtonState.Released);
                case MouseButtons.ExtraButton2:
                    return (_currentMouseState.XButton2 == ButtonState.Pressed &&
                        _lastMouseState.XButton2 == ButtonState.Released);
                default:
                    return false;
            }
        }

        /// <summary>
        /// Returns true if a new mouse button has been released
        /// </summary>
        public bool IsNewMouseButtonRelease(MouseButtons button)
        {
            // The mirror of the press check: pressed in the previous snapshot and released in the
            // current one.
            switch (button)
            {
                case MouseButtons.LeftButton:
                    return (_lastMouseState.LeftButton == ButtonState.Pressed &&
                        _currentMouseState.LeftButton == ButtonState.Released);
                case MouseButtons.RightButton:
                    return (_lastMouseState.RightButton == ButtonState.Pressed &&
                        _currentMouseState.RightButton == ButtonState.Released);
                case MouseButtons.MiddleButton:
                    return (_lastMouseState.MiddleButton == ButtonState.Pressed &&
                        _currentMouseState.MiddleButton == ButtonState.Released);
                case MouseButtons.ExtraButton1:
                    return (_lastMouseState.XButton1 == ButtonState.Pressed &&
                        _currentMouseState.XButton1 == ButtonState.Released);
                case MouseButtons.ExtraButton2:
                    return (_lastMouseState.XButton2 == ButtonState.Pressed &&
                        _currentMouseState.XButton2 == ButtonState.Released);
                default:
                    return false;
            }
        }
        /// <summary>
        /// Helper for checking if a player wants to select something (typically from a menu screen).
        /// Treats both the return key and the gamepad A button as being menu selectors.
        /// </summary>
        public bool IsMenuSelect()
        {
            return IsNewKeyPress(Keys.Enter) || IsNewButtonPress(Buttons.A);
        }

        /// <summary>
        /// A level check, unlike IsMenuSelect, so it is true on every frame Enter or A is held.
        /// </summary>
        public bool IsMenuPressed()
        {
            return (_currentKeyboardState.IsKeyDown(Keys.Enter) ||
                _currentGamePadState.IsButtonDown(Buttons.A));
        }

        /// <summary>
        /// A level check over a wider set: Space, Enter, gamepad A or Start, or the left mouse
        /// button.
        /// </summary>
        public bool OldIsMenuPressed()
        {
            return (_currentKeyboardState.IsKeyDown(Keys.Space) ||
                _currentKeyboardState.IsKeyDown(Keys.Enter) ||
                _currentGamePadState.IsButtonDown(Buttons.A) ||
                _currentGamePadState.IsButtonDown(Buttons.Start) ||
                _currentMouseState.LeftButton == ButtonState.Pressed);
        }

        /// <summary>
        /// True on the frame Enter or gamepad A is let go.
        /// </summary>
        public bool IsMenuReleased()
        {
            return IsNewKeyRelease(Keys.Enter) || IsNewButtonRelease(Buttons.A);
        }
        /// <summary>
        /// The mouse term is a level test, so it is true on every frame the left button is up, not
        /// only on the frame it is let go.
        /// </summary>
        public bool OldIsMenuReleased()
        {
            return IsNewKeyRelease(Keys.Enter) || IsNewButtonRelease(Buttons.A) ||
                _currentMouseState.LeftButton == ButtonState.Released;
        }
        /// <summary>
        /// Uses the same condition as IsPauseMenuCancel, so both fire on the same frame.
        /// </summary>
        public bool IsPauseGame()
        {
            return IsNewKeyPress(Keys.Escape) || IsNewButtonPress(Buttons.Start);
        }
        /// <summary>
        /// Helper for checking if a player wants to cancel (typically in a menu screen).
        /// Treats both the escape key and the gamepad Start button as being cancel requests.
        /// </summary>
        public bool IsPauseMenuCancel()
        {
            return IsNewKeyPress(Keys.Escape) || IsNewButtonPress(Buttons.Start);
        }
        /// <summary>
        /// Cancels with Escape or gamepad B, whereas the pause cancel uses Start.
        /// </summary>
        public bool IsMenuCancel()
        {
            return IsNewKeyPress(Keys.Escape) || IsNewButtonPress(Buttons.B);
        }

        /// <summary>
        /// Helper for checking if a player wants to jump.
        /// Treats the space key, W key and gamepad A as valid jump buttons
        /// </summary>
        public bool IsJump()
        {
            // W and Space also feed the virtual stick and the letter helper, so one press can
            // count as a jump and as other input.
            return IsNewKeyPress(Keys.Space) || IsNewKeyPress(Keys.W) ||
                IsNewButtonPress(Buttons.A);
        }

        /// <summary>
        /// Helper for checking if a player presses the secondary key.
        /// </summary>
        public bool IsSecondaryCommand()
        {
            return IsNewKeyPress(Keys.RightShift) ||
                IsNewButtonPress(Buttons.X);
        }

        /// <summary>
        /// A level version of IsSecondaryCommand, true while RightShift or X is held.
        /// </summary>
        public bool IsSecondaryCommandDown()
        {
            return _currentKeyboardState.IsKeyDown(Keys.RightShift) ||
                _currentGamePadState.IsButtonDown(Buttons.X);
        }
        /// <summary>
        /// Helper for moving left
        /// </summary>
        public bool IsLeft()
        {
            // Edge checks, so a held key counts once; IsLeftDown and IsRightDown below are the
            // held versions.
            return IsNewKeyPress(Keys.A) || IsNewKeyPress(Keys.Left) ||
                IsNewButtonPress(Buttons.LeftThumbstickLeft);
        }

        /// <summary>
        /// Helper for moving right
        /// </summary>
        public bool IsRight()
        {
            return IsNewKeyPress(Keys.D) || IsNewKeyPress(Keys.Right) ||
                IsNewButtonPress(Buttons.LeftThumbstickRight);
        }

        /// <summary>
        /// True on every frame any of these inputs is held, for continuous movement.
        /// </summary>
        public bool IsLeftDown()
        {
            return _currentKeyboardState.IsKeyDown(Keys.A) || _currentKeyboardState.IsKeyDown(Keys.Left) ||
                _currentGamePadState.IsButtonDown(Buttons.LeftThumbstickLeft);
        }

        public bool IsRightDown()
        {
            return _currentKeyboardState.IsKeyDown(Keys.D) || _currentKeyboardState.IsKeyDown(Keys.Right) ||
                _currentGamePadState.IsButtonDown(Buttons.LeftThumbstickRight);
        }

        /// <summary>
        /// Combines a key read from Globals with the fixed arrow key. If both are the same key, the
        /// result is unchanged.
        /// </summary>
        public bool IsUpPress()
        {
            return IsNewKeyPress(Globals.key_up) || IsNewKeyPress(Keys.Up) ||
                IsNewButtonPress(Buttons.LeftThumbstickUp);
        }
        public bool IsRightPress()
        {
            return IsNewKeyPress(Globals.key_right) || IsNewKeyPress(Keys.Right) ||
                IsNewButtonPress(Buttons.LeftThumbstickRight);
        }
        public bool IsLeftPress()
        {
            return IsNewKeyPress(Globals.key_left) || IsNewKeyPress(Keys.Left) ||
                IsNewButtonPress(Buttons.LeftThumbstickLeft);
        }
        /// <summary>
        /// Uses the same pattern as the other directional presses, pairing a Globals key with the
        /// arrow and the thumbstick direction.
        /// </summary>
        public bool IsDownPress()
        {
            return IsNewKeyPress(Globals.key_down) || IsNewKeyPress(Keys.Down) ||
                IsNewButtonPress(Buttons.LeftThumbstickDown);
        }

        
        /// <summary>
        /// Helper for checking if a player wants to restart.  
        /// Pressing 'P' or pressing Y (Xbox controller) counts.
        /// </summary>
        public bool IsRestart()
        {
            // A level check, so it stays true on every frame P or Y is held; callers that want a
            // single restart must guard against repeats.
            return (_currentKeyboardState.IsKeyDown(Keys.P) ||
                _currentGamePadState.IsButtonDown(Buttons.Y));
        }

        /// <summary>
        /// A level check; Enter also feeds IsMenuSelect and IsMenuPressed.
        /// </summary>
        public bool IsCinematicSkip()
        {
            return (_currentKeyboardState.IsKeyDown(Keys.Enter) ||
                _currentGamePadState.IsButtonDown(Buttons.B));
        }

        public bool IsTestButton()
        {
            // True while T is held.
            return _currentKeyboardState.IsKeyDown(Keys.T);
        }

        /// <summary>
        /// Used to see if the player clicked with the left mouse button
        /// </summary>
        public bool IsLeftClick()
        {
            // Wraps the edge check, so a held button counts as one click.
            return IsNewMouseButtonPress(MouseButtons.LeftButton);
        }

        /// <summary>
        /// Used to see if a player scrolled with the scroll wheel up
        /// </summary>
        public bool IsScrollWheelUp()
        {
            // Reads the sign stored by Update, so it is true only for the frame the wheel moved
            // up.
            if (_wheel_scroll > 0)
            { return true; }
            else { return false; }
        }
        /// <summary>
        /// Used to see if a player scrolled with the scroll wheel down
        /// </summary>
        public bool IsScrollWheelDown()
        {
            // True only for the frame the wheel moved down.
            if (_wheel_scroll < 0)
            { return true; }
            else { return false; }
        }
        /// <summary>
        /// ////////////////////////////////////////////////
        ///////////// TYPING KEYBOARD HELPER ///////////////
        /// </summary>
        public bool IsPressedChar()
        {
            // Builds the letter string and returns false when no letter key was newly pressed.
            if (GetPressedChar().Equals(""))
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Checks A to Z in order and returns the first new press as a lowercase letter, ignoring
        /// Shift. If A and B go down in the same frame, it returns "a" and the B press is lost.
        /// Keys other than letters give the empty result.
        /// </summary>
        public string GetPressedChar()
        {
            if (IsNewKeyPress(Keys.A))
                return "a";
            if (IsNewKeyPress(Keys.B))
                return "b";
            if (IsNewKeyPress(Keys.C))
                return "c";
            if (IsNewKeyPress(Keys.D))
                return "d";
            if (IsNewKeyPress(Keys.E))
                return "e";
            if (IsNewKeyPress(Keys.F))
                return "f";
            if (IsNewKeyPress(Keys.G))
                return "g";
            if (IsNewKeyPress(Keys.H))
                return "h";
            if (IsNewKeyPress(Keys.I))
                return "i";
            if (IsNewKeyPress(Keys.J))
                return "j";
            if (IsNewKeyPress(Keys.K))
                return "k";
            if (IsNewKeyPress(Keys.L))
                return "l";
            if (IsNewKeyPress(Keys.M))
                return "m";
            if (IsNewKeyPress(Keys.N))
                return "n";
            if (IsNewKeyPress(Keys.O))
                return "o";
            if (IsNewKeyPress(Keys.P))
                return "p";
            if (IsNewKeyPress(Keys.Q))
                return "q";
            if (IsNewKeyPress(Keys.R))
                return "r";
            if (IsNewKeyPress(Keys.S))
                return "s";
            if (IsNewKeyPress(Keys.T))
                return "t";
            if (IsNewKeyPress(Keys.U))
                return "u";
            if (IsNewKeyPress(Keys.V))
                return "v";
            if (IsNewKeyPress(Keys.W))
                return "w";
            if (IsNewKeyPress(Keys.X))
                return "x";
            if (IsNewKeyPress(Keys.Y))
                return "y";
            if (IsNewKeyPress(Keys.Z))
                return "z";
            return "";
        }
    }
}
