/*
 * Holds a logo image with a subtext that defaults to empty and a scale that defaults to 1.
 */
using Microsoft.Xna.Framework.Graphics;

namespace Runers.ScreenSystem
{
    public class LogoInfo
    {
        public Texture2D image;
        public string subtext = "";
        public float scale = 1f;

        public LogoInfo()
        {
        }
    }
}
