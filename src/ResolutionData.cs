using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Runers
{
    public class ResolutionData
    {
        public int width;
        public int height;
        public bool fullscreen_enabled; //Does the game allow for display of this resolution?
        public bool fullscreen_native;  //Is this the the original resolution for the monitor?
        public bool fullscreen_required; //Is the game forced to use this resolution?
        /// <summary>
        /// Starts empty rather than null so the text built by ToString never holds a null.
        /// </summary>
        public string ratio_string = "";
        /// <summary>
        /// Gives a debug line such as "1920:1080 - ratio=16:9 - FullEnabled?True - FullNative?True
        /// - FullReq?False".
        /// </summary>
        public string ToString()
        {

            return width.ToString() + ":" + height.ToString() + " - ratio=" +
                ratio_string + " - FullEnabled?" + fullscreen_enabled.ToString() + " - FullNative?" + 
                fullscreen_native.ToString() + " - FullReq?" + fullscreen_required.ToString();
        }
    }
}
