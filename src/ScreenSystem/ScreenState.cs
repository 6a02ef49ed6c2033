using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Runers.ScreenSystem
{
    // Enum describes the screen transition state.
    public enum ScreenState
    {
        /// <summary>
        /// TransitionOn is value zero, so it is the default state.
        /// </summary>
        TransitionOn,
        Active,
        TransitionOff,
        Hidden,
    }
}
