// A small replacement for the ProjectMercury particle engine, written for this game:
// the emitter kinds, each releasing particles from its own shape.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace ProjectMercury.Emitters
{
    /// <summary>Releases inside a circle, outward from its centre (inward at a negative speed).</summary>
    public class CircleEmitter : Emitter
    {
        [ContentSerializer(Optional = true)]
        public float Radius = 16f;
        /// <summary>Release on the edge only.</summary>
        [ContentSerializer(Optional = true)]
        public bool Ring;

        protected override void GenerateOffsetAndDirection(out Vector2 offset, out Vector2 direction)
        {
            direction = RandomDirection();
            float distance = Ring ? Radius : Radius * (float)Math.Sqrt(random.NextDouble());
            offset = direction * distance;
        }
    }

    /// <summary>Releases along a line of Length centred on the trigger, turned by Angle.</summary>
    public class LineEmitter : Emitter
    {
        [ContentSerializer(Optional = true)]
        public float Length = 32f;
        [ContentSerializer(Optional = true)]
        public float Angle;

        protected override void GenerateOffsetAndDirection(out Vector2 offset, out Vector2 direction)
        {
            float along = RandomFloat(-0.5f, 0.5f) * Length;
            offset = new Vector2((float)Math.Cos(Angle), (float)Math.Sin(Angle)) * along;
            direction = RandomDirection();
        }
    }

    /// <summary>Releases inside a Width x Height rectangle centred on the trigger, turned by Rotation.</summary>
    public class RectEmitter : Emitter
    {
        [ContentSerializer(Optional = true)]
        public float Width = 32f;
        [ContentSerializer(Optional = true)]
        public float Height = 32f;
        [ContentSerializer(Optional = true)]
        public float Rotation;

        protected override void GenerateOffsetAndDirection(out Vector2 offset, out Vector2 direction)
        {
            offset = Rotate(new Vector2(RandomFloat(-0.5f, 0.5f) * Width, RandomFloat(-0.5f, 0.5f) * Height), Rotation);
            direction = RandomDirection();
        }
    }

    /// <summary>Releases from the trigger point within ConeAngle around Direction.</summary>
    public class ConeEmitter : Emitter
    {
        [ContentSerializer(Optional = true)]
        public float Direction;
        [ContentSerializer(Optional = true)]
        public float ConeAngle = MathHelper.PiOver4;

        protected override void GenerateOffsetAndDirection(out Vector2 offset, out Vector2 direction)
        {
            offset = Vector2.Zero;
            float angle = Direction + RandomFloat(-0.5f, 0.5f) * ConeAngle;
            direction = new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }
    }

    /// <summary>Releases along the outline through Points, scaled by Scale and turned by Rotation.</summary>
    public class PolygonEmitter : Emitter
    {
        [ContentSerializer(Optional = true)]
        public List<Vector2> Points = new List<Vector2>();
        [ContentSerializer(Optional = true)]
        public bool Close = true;
        [ContentSerializer(Optional = true)]
        public float Scale = 1f;
        [ContentSerializer(Optional = true)]
        public float Rotation;

        protected override void GenerateOffsetAndDirection(out Vector2 offset, out Vector2 direction)
        {
            direction = RandomDirection();
            offset = Vector2.Zero;
            if (Points.Count == 0)
                return;
            int edges = Close ? Points.Count : Math.Max(Points.Count - 1, 1);
            int i = random.Next(edges);
            Vector2 point = Vector2.Lerp(Points[i], Points[(i + 1) % Points.Count], (float)random.NextDouble());
            offset = Rotate(point * Scale, Rotation);
        }
    }
}
