/*
 * Plain data holder pairing a bool flag with a mouse button and an XNA keyboard key; it has no
 * behavior.
 */
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;

namespace Runers.Utilities
{
    #region Control Key Class
    public class ControlKey
    {
        /// <summary>
        /// Fields are public, mutable and unvalidated, and start as false and each enum's zero
        /// value.
        /// </summary>
        public bool mouseKey;
        public MouseButtons mouseButton;
        public Keys key;
    }
    #endregion
}
