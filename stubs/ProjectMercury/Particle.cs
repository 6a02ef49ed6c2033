// A small replacement for the ProjectMercury particle engine, written for this game:
// one live particle.
using Microsoft.Xna.Framework;

namespace ProjectMercury
{
    public struct Particle
    {
        public Vector2 Position;
        public Vector2 Velocity;
        /// <summary>Seconds since release.</summary>
        public float Age;
        /// <summary>Drawn width in pixels.</summary>
        public float Scale;
        public float Rotation;
        public Vector3 Colour;
        public float Opacity;
    }
}
