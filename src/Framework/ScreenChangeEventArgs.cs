using System;
using Microsoft.Xna.Framework;

namespace Runers.Framework
{
    /// <summary>
    /// used to tell the screen to change screen state
    /// </summary>
    public class ScreenChangeEventArgs : EventArgs
    {
        private PlayerIndex playerIndex;

        /// <summary>
        /// The player index is fixed at construction; the property is read-only.
        /// </summary>
        public ScreenChangeEventArgs(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }

        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }
    }
}
