/*
 * Keeps a 2D camera that eases its position, rotation and zoom toward targets and builds the view
 * matrices used to draw and to map screen points. Positions are held in simulation units (meters)
 * and converted to and from display pixels at the public edges through ConvertUnits. Callers set
 * targets through SetPosition, the Rotation setter, SetZoom or a tracked Body. Each Update moves
 * the current values toward those targets and rebuilds both views through SetView. A pan started
 * with use_callback reports its start and its finish to the owning PhysicsGameScreen.
 */
using System;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;

namespace Runers.Framework
{
    //camera object class
    public class Camera2D
    {
        ////////////////////////////
        // First the private fields

        // Camera view
        private Matrix _batchView;
        /// <summary>
        /// _view maps simulation meters and pairs with _projection; _batchView, built alongside it
        /// in SetView, holds the same transform with its translations in pixels for SpriteBatch
        /// drawing.
        /// </summary>
        private Matrix _view;
        private Matrix _projection;

        // Used for tracking
        private Body _trackingBody;
        /// <summary>
        /// Set true by assigning a non-null TrackingBody; Update follows the body only while this
        /// is true and a body is set.
        /// </summary>
        private bool _positionTracking;
        private bool _rotationTracking;

        // The target position (meters)
        private Vector2 _targetPosition;
        // The current position (meters)
        private Vector2 _currentPosition;

        // The min and max vector (meters)
        private Vector2 _minPosition;
        /// <summary>
        /// When _minPosition equals _maxPosition no position clamping happens; ResetCamera sets
        /// both to zero, so bounds stay off until MinPosition and MaxPosition differ.
        /// </summary>
        private Vector2 _maxPosition;

        // The target rotation (radians)
        private float _targetRotation;
        // The current rotation (radians)
        private float _currentRotation;

        // The min and max rotation (radians)
        private float _minRotation;
        /// <summary>
        /// Rotation clamping is likewise skipped when these two are equal; ResetCamera sets them to
        /// -Pi and Pi, so it is on by default.
        /// </summary>
        private float _maxRotation;

        // The target zoom
        private float _targetZoom;
        // The current zoom
        private float _currentZoom;
        // The speed of the zoom (if animated zooming)
        private float _zoomSpeed;

        /// <summary>
        /// Owning screen, told through CameraPanCallback when a callback pan starts and when it
        /// ends.
        /// </summary>
        private Runers.ScreenSystem.PhysicsGameScreen source;
        /// <summary>
        /// Half the virtual resolution in meters; SetView adds it last, so the camera position
        /// lands at the view's center.
        /// </summary>
        private Vector2 _translateCenter;


        // Constraints
        private const float _minZoom = 0.02f;
        /// <summary>
        /// Applied only by the Zoom setter; SetZoom and the zoom animation in Update set
        /// _currentZoom without these bounds.
        /// </summary>
        private const float _maxZoom = 20f;

        private static GraphicsDevice _graphics;

        public Matrix View
        {
            get { return _batchView; }
        }

        public Camera2D(GraphicsDevice graphics, Runers.ScreenSystem.PhysicsGameScreen source)
        {
            this.source = source;
            _graphics = graphics;

            // Orthographic projection over the virtual screen in meters, top at 0 and bottom at
            // VHeight so y grows downward as on screen; with a 1280x720 virtual size and 24 px per
            // meter it spans about 53.3 by 30 m.
            _projection = Matrix.CreateOrthographicOffCenter(0f, ConvertUnits.ToSimUnits(Resolution.VWidth),
                                                             ConvertUnits.ToSimUnits(Resolution.VHeight), 0f, 0f, 1f);
            _view = Matrix.Identity;
            _batchView = Matrix.Identity;

            //lets caculate the translate center only once, since it doesn't change :)
            _translateCenter = new Vector2(ConvertUnits.ToSimUnits(Resolution.VWidth / 2f),
                                           ConvertUnits.ToSimUnits(Resolution.VHeight / 2f));

            // ResetCamera ends by calling SetView, so both views are valid before the first
            // Update.
            ResetCamera();
        }

        public Vector2 GetPosition()
        {
            // Returns pixels; GetSimPosition returns the same point in meters.
            return ConvertUnits.ToDisplayUnits(_currentPosition);
        }

        public Vector2 GetSimPosition()
        {
            return _currentPosition;
        }

        /// <summary>
        /// The anchor is kept in pixels; the one-argument SetPosition converts it to meters.
        /// </summary>
        public Vector2 _anchor = Vector2.Zero;
        public void SetAnchor(Vector2 location)
        {
            _anchor = location;
        }
        /// <summary>
        /// Points the target at the anchor without clamping, setting Panning or sending a callback;
        /// Update then eases toward it.
        /// </summary>
        public void SetPosition(float speedfactor = 1f)
        {
            _targetPosition = ConvertUnits.ToSimUnits(_anchor);
        }
        /// <summary>
        /// Starts a pan to location in pixels: the target is clamped to the bounds, speedfactor
        /// scales the move speed in Update, and with use_callback the screen gets RoomPanStarted
        /// now and RoomPanFinished when Update reaches the target.
        /// </summary>
        public void SetPosition(Vector2 location, bool use_callback, float speedfactor = 1f)
        {
            _targetPosition = ConvertUnits.ToSimUnits(location);
            
            if (_minPosition != _maxPosition) 
            {
                Vector2.Clamp(ref _targetPosition, ref _minPosition, ref _maxPosition, out _targetPosition);
                
            }
            Panning = true;
            this.speedfactor = speedfactor;
            if (use_callback)
            {
                source.CameraPanCallback(Runers.Utilities.Enums.CameraPanCode.RoomPanStarted);
            }
            // Read by Update, so RoomPanFinished goes only to pans that announced a start, and
            // only once.
            _usingCallback = use_callback;
        }

        private bool _usingCallback;
        /// <summary>
        /// True from SetPosition until Update or Jump2Target reaches the target.
        /// </summary>
        public bool Panning = false;
        private float speedfactor = 1f;
        public Vector2 MinPosition
        {
            get { return ConvertUnits.ToDisplayUnits(_minPosition); }
            set { _minPosition = ConvertUnits.ToSimUnits(value); }
        }

        public Vector2 MaxPosition
        {
            get { return ConvertUnits.ToDisplayUnits(_maxPosition); }
            set { _maxPosition = ConvertUnits.ToSimUnits(value); }
        }

        public float Rotation
        {
            get
            {
                return _currentRotation;
            }
            set
            {
                // The C# remainder keeps the sign, so 7 gives about 0.72 and -7 about -0.72; the
                // result is then held inside the rotation bounds.
                _targetRotation = value % MathHelper.TwoPi;
                if (_minRotation != _maxRotation)
                {
                    _targetRotation = MathHelper.Clamp(_targetRotation,
                                                       _minRotation,
                                                       _maxRotation);
                }
            }
        }

        public float MinRotation
        {
            get { return _minRotation; }
            // Kept within -Pi..0, as MaxRotation is kept within 0..Pi, so the allowed range always
            // contains zero.
            set { _minRotation = MathHelper.Clamp(value, -MathHelper.Pi, 0f); }
        }

        public float MaxRotation
        {
            get { return _maxRotation; }
            set { _maxRotation = MathHelper.Clamp(value, 0f, MathHelper.Pi); }
        }

        public float Zoom
        {
            get
            {
                return (_currentZoom);
            }
            set
            {
                this._currentZoom = value;
                // Example: assigning 50 stores 20, and assigning 0 stores 0.02.
                _currentZoom = MathHelper.Clamp(_currentZoom, _minZoom, _maxZoom);
            }
        }

        /// <summary>
        /// sets the zoom level
        /// </summary>
        /// <param name="zoom_level"> is the target zoom level to zoom to</param>
        /// <param name="time_to_do_zoom"> is the time in seconds to do the zoom</param>
        public void SetZoom(float zoom_level, float time_to_do_zoom)
        {
            _targetZoom = zoom_level;
            // Per-update step, assuming 60 updates per second: going from 1.2 to 2 over 0.5 s
            // gives 0.8 / 30 ≈ 0.0267 per Update.
            _zoomSpeed = (_targetZoom - _currentZoom) / (float)(time_to_do_zoom * 60);
        }


        /// <summary>
        /// do not use comment
        /// </summary>
        public Body TrackingBody
        {
            get { return _trackingBody; }
            set
            {
                // Assigning null leaves the tracking flags as they were; Update skips tracking
                // while no body is set.
                _trackingBody = value;
                if (_trackingBody != null)
                {
                    _positionTracking = true;
                    
                }
            }
        }

        public bool EnablePositionTracking
        {
            get { return _positionTracking; }
            set
            {
                
                    
                // Tracking turns on only while a body is set; otherwise the flag is forced false.
                if (value && _trackingBody != null)
                {                                                                            
                    _positionTracking = true;
                }
                else
                {
                    _positionTracking = false;
                }
            }
        }

        public bool EnableRotationTracking
        {
            get { return _rotationTracking; }
            set
            {
                if (value && _trackingBody != null)
                    _rotationTracking = true;
                else
                    _rotationTracking = false;
            }
        }

        public bool EnableTracking
        {
            set
            {
                // Goes through both setters, so each flag stays false without a tracking body.
                EnablePositionTracking = value;
                EnableRotationTracking = value;
            }
        }

        public void MoveCamera(Vector2 amount)
        {
            // Moves instantly in meters, then makes the result the target so Update does not ease
            // back, and stops tracking so the body cannot pull the camera away; the view is
            // rebuilt on the next Update.
            _currentPosition += amount;
            if (_minPosition != _maxPosition) 
            {
                Vector2.Clamp(ref _currentPosition,
                              ref _minPosition,
                              ref _maxPosition,
                              out _currentPosition);
            }
            _targetPosition = _currentPosition;
            _positionTracking = false;
            _rotationTracking = false;
        }

        public void RotateCamera(float amount)
        {
            // Same pattern as MoveCamera for rotation: clamp, make the result the target, drop
            // tracking.
            _currentRotation += amount;
            if (_minRotation != _maxRotation)
            {
                _currentRotation = MathHelper.Clamp(_currentRotation,
                                                   _minRotation,
                                                   _maxRotation);
            }
            _targetRotation = _currentRotation;
            _positionTracking = false;
            _rotationTracking = false;
        }

        public void ResetCamera()
        {
            _currentPosition = Vector2.Zero;
            _targetPosition = Vector2.Zero;
            _minPosition = Vector2.Zero;
            _maxPosition = Vector2.Zero;
            _currentRotation = 0f;
            _targetRotation = 0f;
            _minRotation = -MathHelper.Pi;
            _maxRotation = MathHelper.Pi;
            _positionTracking = false;
            _rotationTracking = false;
            // Only the current zoom is reset; _targetZoom and _zoomSpeed keep their values, so a
            // running zoom animation carries on.
            _currentZoom = 1.2f;

            SetView();
        }

        public void Jump2Target()
        {
            // Skips easing for position and rotation; because _usingCallback is cleared here, a
            // pan ended this way sends no RoomPanFinished.
            _currentPosition = _targetPosition;
            _currentRotation = _targetRotation;
            Panning = false;
            _usingCallback = false;
            speedfactor = 1f;
            SetView();
        }

        private void SetView()
        {
            Matrix rotZ = Matrix.CreateRotationZ(_currentRotation);
            Matrix scale = Matrix.CreateScale(_currentZoom);

            Vector3 translateCenter = new Vector3(_translateCenter, 0);

            Vector3 translateBody = new Vector3(-_currentPosition, 0);

            // XNA multiplies row vectors, so the steps apply left to right: move the camera
            // position to the origin, rotate and zoom about it, then shift to the view center.
            // With no rotation and a 1280x720 virtual size, the camera position (10, 5) m maps to
            // (26.67, 15) m, the middle of the projection.
            _view = Matrix.CreateTranslation(translateBody) * rotZ * scale * Matrix.CreateTranslation(translateCenter);

            // Rotation and scale carry no units, so converting only the two translations to pixels
            // yields the same transform for display coordinates; the camera position then maps to
            // (640, 360) px.
            translateCenter = ConvertUnits.ToDisplayUnits(translateCenter);
            translateBody = ConvertUnits.ToDisplayUnits(translateBody);
            _batchView = Matrix.CreateTranslation(translateBody) * rotZ * scale * Matrix.CreateTranslation(translateCenter);
        }

        public void Update(GameTime gameTime)
        {
            float speedPosition;
            if (TrackingBody != null)
            {
                if (_positionTracking)
                {
                    // The body position is already in meters, matching _targetPosition.
                    _targetPosition = TrackingBody.Position;
                    if (_minPosition != _maxPosition)
                    {
                        Vector2.Clamp(ref _targetPosition,
                                      ref _minPosition,
                                      ref _maxPosition,
                                      out _targetPosition);
                    }
                }
                if (_rotationTracking)
                {
                    // Negating the body's angle makes the view rotation cancel it, so the tracked
                    // body keeps a fixed orientation on screen.
                    _targetRotation = (-TrackingBody.Rotation) % MathHelper.TwoPi;
                    if (_minRotation != _maxRotation)
                    {
                        _targetRotation = MathHelper.Clamp(_targetRotation,
                                                           _minRotation,
                                                           _maxRotation);
                    }
                }
            }
            if (_zoomSpeed != 0) {
                _currentZoom = _currentZoom + (_zoomSpeed);
                // Snaps once within two steps of the target; with a step of 0.0267 that means
                // within 0.0533, which also catches a step that passed the target.
                if (Math.Abs(_currentZoom - _targetZoom) <= Math.Abs(_zoomSpeed * 2))
                {
                    _currentZoom = _targetZoom;
                    _zoomSpeed = 0;
                }
            }
            // This becomes a unit vector times speedfactor, and the move below covers 100 × 0.7 =
            // 70 × speedfactor meters per second; at 60 updates per second and speedfactor 1 a
            // step is about 1.17 m, the same as the snap distance, so the camera never overshoots.
            Vector2 directionPosition = (_targetPosition - _currentPosition);
            float distancePosition = directionPosition.Length();
            if (distancePosition > 0)
            {
                directionPosition /= distancePosition;
                directionPosition *= speedfactor;
            }
            // Within 1 meter (24 px), or within one step, it snaps to the target and ends the pan.
            if (distancePosition < Math.Max(1f, 70f * speedfactor * (float)gameTime.ElapsedGameTime.TotalSeconds))
            {
                speedPosition = 0f;
                _currentPosition = _targetPosition;
                Panning = false;
                speedfactor = 1f;

                if (_usingCallback)
                {
                    _usingCallback = false;
                    source.CameraPanCallback(Utilities.Enums.CameraPanCode.RoomPanFinished);
                }
            }
            else
            {
                speedPosition = 0.7f;
            }


            float directionRotation = (_targetRotation - _currentRotation);
            float speedRotation;
            // Speed falls with the square of the remaining angle: 2.5 rad gives 0.25 and 0.5 rad
            // gives 0.01, so rotation slows near the target and never snaps; from 5 rad up the
            // speed is 1.
            if (Math.Abs(directionRotation) < 5)
            {
                speedRotation = (float)Math.Pow((directionRotation / 5), 2);
            }
            else
            {
                speedRotation = 1;
            }

            if (Math.Abs(directionRotation) > 0)
            {
                // Reduces the difference to its sign, +1 or -1.
                directionRotation /= Math.Abs(directionRotation);
            }

            _currentPosition += 100f * speedPosition * directionPosition * (float)gameTime.ElapsedGameTime.TotalSeconds;
            // With 0.5 rad left this turns 80 × 0.01 = 0.8 rad per second.
            _currentRotation += 80f * speedRotation * directionRotation * (float)gameTime.ElapsedGameTime.TotalSeconds;
         
            SetView();
        }

        public Vector2 ConvertScreenToWorld(Vector2 location)
        {
            Vector3 screen = new Vector3(location, 0);
            // Unprojects with the meter projection and _view, so the result is in world meters as
            // the camera stood at the last SetView.
            screen = Resolution.GetDefaultViewport().Unproject(screen, this._projection, _view, Matrix.Identity);
            return new Vector2(screen.X, screen.Y);
        }

        public Vector2 ConvertScreenToDisplayUnits(Vector2 location)
        {
            // The same world point, converted to pixels.
            return ConvertUnits.ToDisplayUnits(ConvertScreenToWorld(location));
        }

        public Vector2 ConvertWorldToScreen(Vector2 location)
        {
            Vector3 screen = new Vector3(location, 0);
            // Reverse of ConvertScreenToWorld: location must be given in meters.
            screen = Resolution.GetDefaultViewport().Project(screen, this._projection, _view, Matrix.Identity);
            return new Vector2(screen.X, screen.Y);
        }
        /// <summary>
        /// Meter-space view and projection for drawing in simulation units; View gives the
        /// pixel-space matrix instead.
        /// </summary>
        public Matrix SimView {
            get { return _view;}
        }
        public Matrix SimProjection {
            get { return _projection; }
        }

    }
}
