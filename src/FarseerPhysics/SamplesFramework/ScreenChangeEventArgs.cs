using System;
using Microsoft.Xna.Framework;

namespace FarseerPhysics.SamplesFramework
{
    /// <summary>
    /// Event args for when we switch between screens.
    /// </summary>
    public class ScreenChangeEventArgs : EventArgs
    {
        /// <summary>
        /// Stored once in the constructor and only exposed through a read-only property, so it
        /// cannot change after the args are made.
        /// </summary>
        PlayerIndex playerIndex;

        /// <summary>
        /// Initializes a new instance of the <see cref="ScreenChangeEventArgs"/> class.
        /// </summary>
        /// <param name="playerIndex">Index of the player.</param>
        public ScreenChangeEventArgs(PlayerIndex playerIndex)
        {
            this.playerIndex = playerIndex;
        }


        /// <summary>
        /// Gets PlayerIndex.
        /// </summary>
        public PlayerIndex PlayerIndex
        {
            get { return playerIndex; }
        }
    }
}
