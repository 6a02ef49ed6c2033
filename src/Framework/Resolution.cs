using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers
{
    /// <summary>
    /// The game draws on a fixed virtual screen (1280x720) and this scales it into the real back
    /// buffer. Screens pass getTransformationMatrix to SpriteBatch.Begin; the mouse is divided by
    /// WRatio and HRatio to come back to virtual coordinates.
    /// </summary>
    public static class Resolution
    {
        private static GraphicsDeviceManager _device;

        private static int _width = 1280;
        private static int _height = 720;
        private static int _vWidth = 1280;
        private static int _vHeight = 720;

        private static Matrix _scaleMatrix = Matrix.Identity;
        private static bool _dirtyMatrix = true;

        public static Game game_ref;

        /// <summary>
        /// The sizes the options screen offers, in the order of OptionsMenuScreen.Resolutions.
        /// </summary>
        public static List<ResolutionData> resolutions_available = new List<ResolutionData>
        {
            new ResolutionData { width = 800, height = 450, ratio_string = "16:9" },
            new ResolutionData { width = 1152, height = 648, ratio_string = "16:9" },
            new ResolutionData { width = 1280, height = 720, ratio_string = "16:9" },
            new ResolutionData { width = 1600, height = 900, ratio_string = "16:9" },
            new ResolutionData { width = 1920, height = 1080, ratio_string = "16:9" },
        };

        /// <summary>
        /// The entry of resolutions_available that the saved video setting names.
        /// </summary>
        public static int current_resolution_index
        {
            get { return (int)Globals.video_resolution; }
        }

        public static int VWidth
        {
            get { return _vWidth; }
        }

        public static int VHeight
        {
            get { return _vHeight; }
        }

        /// <summary>
        /// Real pixels per virtual pixel across, e.g. 1.5 at 1920x1080.
        /// </summary>
        public static float WRatio
        {
            get { return (float)_width / _vWidth; }
        }

        public static float HRatio
        {
            get { return (float)_height / _vHeight; }
        }

        public static void Init(ref GraphicsDeviceManager device)
        {
            _device = device;
            _width = device.PreferredBackBufferWidth;
            _height = device.PreferredBackBufferHeight;
            _dirtyMatrix = true;
        }

        public static void SetVirtualResolution(int width, int height)
        {
            _vWidth = width;
            _vHeight = height;
            _dirtyMatrix = true;
        }

        public static void SetResolution(ResolutionData resolution, bool fullScreen)
        {
            SetResolution(resolution.width, resolution.height, fullScreen);
        }

        public static void SetResolution(int width, int height, bool fullScreen)
        {
            _device.PreferredBackBufferWidth = width;
            _device.PreferredBackBufferHeight = height;
            _device.IsFullScreen = fullScreen;
            _device.ApplyChanges();

            // The scale follows the back buffer the device really got.
            _width = width;
            _height = height;
            if (_device.GraphicsDevice != null)
            {
                _width = _device.GraphicsDevice.PresentationParameters.BackBufferWidth;
                _height = _device.GraphicsDevice.PresentationParameters.BackBufferHeight;
            }
            _dirtyMatrix = true;
        }

        public static Matrix getTransformationMatrix()
        {
            if (_dirtyMatrix)
            {
                _scaleMatrix = Matrix.CreateScale(WRatio, HRatio, 1f);
                _dirtyMatrix = false;
            }
            return _scaleMatrix;
        }

        /// <summary>
        /// A camera view (in virtual pixels) followed by the scale to the real screen.
        /// </summary>
        public static Matrix getTransformationMatrix(Matrix view)
        {
            return view * getTransformationMatrix();
        }

        public static Vector2 GetVirtualCenter()
        {
            return new Vector2(_vWidth / 2f, _vHeight / 2f);
        }

        public static Rectangle GetVirtualRectangle()
        {
            return new Rectangle(0, 0, _vWidth, _vHeight);
        }

        /// <summary>
        /// A viewport the size of the virtual screen, for projecting between the world and virtual
        /// screen coordinates.
        /// </summary>
        public static Viewport GetDefaultViewport()
        {
            return new Viewport(0, 0, _vWidth, _vHeight);
        }
    }
}
