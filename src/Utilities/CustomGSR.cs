/*
 * Declares a factory delegate that builds a Trait for an Updatable host.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Objects;

namespace Runers.Utilities
{
    public delegate Trait CreateInstanceFunc(Updatable host);
}
