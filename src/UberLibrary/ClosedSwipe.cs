/*
 * Declares a void callback type taking a single RotaryEntry.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace UberLibrary
{
    public delegate void RotaryMenuFunction(RotaryEntry entry);

}
