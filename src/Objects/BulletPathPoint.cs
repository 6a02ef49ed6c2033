/*
 * Holds one point of a bullet path: a position and a speed ratio.
 */
using Microsoft.Xna.Framework;

namespace Runers.Objects
{
    public class BulletPathPoint
    {
        public Vector2 position;
        public float speed_ratio;
        public BulletPathPoint()
        {
        }
    }
}
