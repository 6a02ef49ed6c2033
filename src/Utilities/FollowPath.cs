/*
 * Declares a void callback taking a Vector2 position and an integer n.
 */
using Microsoft.Xna.Framework;

namespace Runers.Utilities
{
    public delegate void PathPointReachedCallback(Vector2 position, int n);
}
