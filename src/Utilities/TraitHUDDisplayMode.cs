using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Objects;

namespace Runers.Utilities
{
    public enum TraitHUDDisplayMode
    {
        /// <summary>
        /// None hides the trait slot completely rather than showing an empty value.
        /// </summary>
        None, //trait hidden
        Cooldown, //trait is in cooldown mode
        Counter, //trait is in counter mode
    }
}
