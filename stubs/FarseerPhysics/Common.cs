// A small replacement for the FarseerPhysics engine, written for this game: vertex lists, transforms,
// tracing a texture's outline, splitting outlines into convex pieces, the body and fixture factories,
// and a debug view that draws nothing.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Dynamics;

namespace FarseerPhysics.Common
{
    public class Vertices : List<Vector2>
    {
        public Vertices()
        {
        }

        public Vertices(IEnumerable<Vector2> vertices) : base(vertices)
        {
        }

        public Vector2 NextVertex(int index)
        {
            return this[(index + 1) % Count];
        }

        public void Scale(ref Vector2 value)
        {
            for (int i = 0; i < Count; i++)
                this[i] *= value;
        }

        public void Translate(Vector2 value)
        {
            for (int i = 0; i < Count; i++)
                this[i] += value;
        }

        public void Translate(ref Vector2 value)
        {
            Translate(value);
        }

        internal float GetSignedArea()
        {
            float area = 0;
            for (int i = 0; i < Count; i++)
                area += Cross(this[i], NextVertex(i));
            return area / 2;
        }

        public Vector2 GetCentroid()
        {
            float area = GetSignedArea();
            if (area == 0)
                return Count == 0 ? Vector2.Zero : GetCollisionBox().Center;
            Vector2 c = Vector2.Zero;
            for (int i = 0; i < Count; i++)
            {
                Vector2 p = this[i], q = NextVertex(i);
                c += (p + q) * Cross(p, q);
            }
            return c / (6 * area);
        }

        public AABB GetCollisionBox()
        {
            AABB box = new AABB { LowerBound = new Vector2(float.MaxValue), UpperBound = new Vector2(float.MinValue) };
            foreach (Vector2 v in this)
            {
                box.LowerBound = Vector2.Min(box.LowerBound, v);
                box.UpperBound = Vector2.Max(box.UpperBound, v);
            }
            return box;
        }

        public bool IsConvex()
        {
            int sign = 0;
            for (int i = 0; i < Count; i++)
            {
                float cross = Cross(NextVertex(i) - this[i], NextVertex(i + 1) - NextVertex(i));
                int s = Math.Sign(cross);
                if (s == 0)
                    continue;
                if (sign != 0 && s != sign)
                    return false;
                sign = s;
            }
            return true;
        }

        internal static float Cross(Vector2 a, Vector2 b)
        {
            return a.X * b.Y - a.Y * b.X;
        }
    }

    /// <summary>A position and a rotation, turning body coordinates into world coordinates.</summary>
    public struct Transform
    {
        public Vector2 Position;
        private float cos, sin;

        public void Set(Vector2 position, float angle)
        {
            Position = position;
            cos = (float)Math.Cos(angle);
            sin = (float)Math.Sin(angle);
        }

        internal Vector2 Apply(Vector2 v)
        {
            return new Vector2(cos * v.X - sin * v.Y + Position.X, sin * v.X + cos * v.Y + Position.Y);
        }
    }

    /// <summary>
    /// Empty in this stub. Farseer's MathUtils carries vector and matrix helpers such as Cross,
    /// which here lives on Vertices.Cross.
    /// </summary>
    public static class MathUtils
    {
    }

    public static class PolygonTools
    {
        /// <summary>Traces the outline of the first non-transparent shape in the pixels (found row by
        /// row) along the pixel corners, keeping the points that stray more than a pixel from a straight
        /// line. Gives an empty list for a fully transparent texture.</summary>
        public static Vertices CreatePolygon(uint[] data, int width)
        {
            int height = data.Length / width;
            Func<int, int, bool> solid = (px, py) => px >= 0 && py >= 0 && px < width && py < height && (data[py * width + px] >> 24) != 0;
            Vertices outline = new Vertices();
            int start = Array.FindIndex(data, p => (p >> 24) != 0);
            if (start < 0)
                return outline;
            int sx = start % width, sy = start / width, x = sx, y = sy, dx = 0, dy = 0;
            // Marching squares: walk the corners with the solid pixels on the left-hand side.
            do
            {
                int state = (solid(x - 1, y - 1) ? 1 : 0) | (solid(x, y - 1) ? 2 : 0) | (solid(x - 1, y) ? 4 : 0) | (solid(x, y) ? 8 : 0);
                int ndx = 0, ndy = 1;
                if (state == 1 || state == 5 || state == 13 || (state == 9 && dx == 1))
                    ndy = -1;
                else if (state == 2 || state == 3 || state == 7 || (state == 6 && dy != -1))
                {
                    ndx = 1;
                    ndy = 0;
                }
                else if (state == 4 || state == 12 || state == 14 || state == 6)
                {
                    ndx = -1;
                    ndy = 0;
                }
                if (ndx != dx || ndy != dy)
                    outline.Add(new Vector2(x, y));
                dx = ndx;
                dy = ndy;
                x += dx;
                y += dy;
            } while (x != sx || y != sy);

            outline.Add(outline[0]);
            bool[] keep = new bool[outline.Count];
            keep[0] = keep[outline.Count - 1] = true;
            Reduce(outline, 0, outline.Count - 1, 1f, keep);
            Vertices result = new Vertices();
            for (int i = 0; i < outline.Count - 1; i++)
            {
                if (keep[i])
                    result.Add(outline[i]);
            }
            return result;
        }

        // Douglas-Peucker: keeps the farthest point from the line first-last while it is past the tolerance.
        private static void Reduce(Vertices points, int first, int last, float tolerance, bool[] keep)
        {
            float max = tolerance;
            int index = -1;
            Vector2 a = points[first], ab = points[last] - a;
            for (int i = first + 1; i < last; i++)
            {
                float t = ab == Vector2.Zero ? 0 : MathHelper.Clamp(Vector2.Dot(points[i] - a, ab) / ab.LengthSquared(), 0, 1);
                float d = Vector2.Distance(points[i], a + t * ab);
                if (d > max)
                {
                    max = d;
                    index = i;
                }
            }
            if (index < 0)
                return;
            keep[index] = true;
            Reduce(points, first, index, tolerance, keep);
            Reduce(points, index, last, tolerance, keep);
        }
    }
}

namespace FarseerPhysics.Common.Decomposition
{
    public static class BayazitDecomposer
    {
        public static List<Vertices> ConvexPartition(Vertices vertices)
        {
            // Both the Bayazit and the ear-clip partition return ConvexSplitter's pieces here. In
            // Farseer they are separate algorithms that can cut the same outline into different
            // pieces.
            return ConvexSplitter.Split(vertices);
        }
    }

    public static class EarclipDecomposer
    {
        public static List<Vertices> ConvexPartition(Vertices vertices)
        {
            return ConvexSplitter.Split(vertices);
        }
    }

    /// <summary>Cuts a simple polygon into triangles by clipping ears, then joins neighbouring pieces
    /// while the join stays convex. The pieces wind counter-clockwise.</summary>
    internal static class ConvexSplitter
    {
        internal static List<Vertices> Split(Vertices input)
        {
            List<Vertices> pieces = new List<Vertices>();
            Vertices p = new Vertices(input);
            if (p.GetSignedArea() < 0)
                p.Reverse();
            while (p.Count > 3)
            {
                int ear = -1;
                for (int i = 0; i < p.Count && ear < 0; i++)
                {
                    Vector2 a = p[(i + p.Count - 1) % p.Count], b = p[i], c = p[(i + 1) % p.Count];
                    float cross = Vertices.Cross(b - a, c - b);
                    if (Math.Abs(cross) < 1e-7f)
                    {
                        ear = i;
                        break;
                    }
                    if (cross < 0)
                        continue;
                    ear = i;
                    foreach (Vector2 q in p)
                    {
                        if (q != a && q != b && q != c && Vertices.Cross(b - a, q - a) >= 0 && Vertices.Cross(c - b, q - b) >= 0 && Vertices.Cross(a - c, q - c) >= 0)
                        {
                            ear = -1;
                            break;
                        }
                    }
                    if (ear >= 0)
                        pieces.Add(new Vertices(new[] { a, b, c }));
                }
                if (ear < 0)
                    break;
                p.RemoveAt(ear);
            }
            if (p.Count == 3 && p.GetSignedArea() > 0)
                pieces.Add(p);

            for (int i = 0; i < pieces.Count; i++)
            {
                for (int j = i + 1; j < pieces.Count; j++)
                {
                    Vertices merged = Merge(pieces[i], pieces[j]);
                    if (merged == null)
                        continue;
                    pieces[i] = merged;
                    pieces.RemoveAt(j);
                    j = i;
                }
            }
            return pieces;
        }

        // Joins two pieces that share a side (u-v in a, v-u in b) when the result is convex.
        private static Vertices Merge(Vertices a, Vertices b)
        {
            for (int i = 0; i < a.Count; i++)
            {
                for (int j = 0; j < b.Count; j++)
                {
                    if (a[i] != b.NextVertex(j) || a.NextVertex(i) != b[j])
                        continue;
                    Vertices merged = new Vertices();
                    for (int k = 0; k < a.Count; k++)
                        merged.Add(a[(i + 1 + k) % a.Count]);
                    for (int k = 0; k < b.Count - 2; k++)
                        merged.Add(b[(j + 2 + k) % b.Count]);
                    return merged.IsConvex() ? merged : null;
                }
            }
            return null;
        }
    }
}

namespace FarseerPhysics.Factories
{
    /// <summary>Makes bodies (static until the caller changes that) with one fixture a shape.</summary>
    public static class BodyFactory
    {
        public static Body CreateBody(World world)
        {
            return new Body(world);
        }

        public static Body CreateCircle(World world, float radius, float density)
        {
            return CreateCircle(world, radius, density, BodyType.Static, Vector2.Zero, null);
        }

        public static Body CreateCircle(World world, float radius, float density, BodyType bodyType, Vector2 position, object userData)
        {
            Body body = new Body(world) { BodyType = bodyType, Position = position, UserData = userData };
            FixtureFactory.AttachCircle(radius, density, body, userData);
            return body;
        }

        public static Body CreateRectangle(World world, float width, float height, float density)
        {
            return CreateRectangle(world, width, height, density, Vector2.Zero);
        }

        public static Body CreateRectangle(World world, float width, float height, float density, Vector2 position)
        {
            Body body = new Body(world) { Position = position };
            FixtureFactory.AttachRectangle(width, height, density, Vector2.Zero, body);
            return body;
        }

        /// <summary>A rectangle whose corners are quarter ellipses of segments steps.</summary>
        public static Body CreateRoundedRectangle(World world, float width, float height, float xRadius, float yRadius, int segments, float density)
        {
            // One polygon of 4 × (segments + 1) points is made, however many points that is.
            // Farseer splits a rounded rectangle with too many vertices into several convex
            // fixtures.
            Vertices vertices = new Vertices();
            for (int corner = 0; corner < 4; corner++)
            {
                Vector2 center = new Vector2(corner == 0 || corner == 3 ? width / 2 - xRadius : xRadius - width / 2,
                    corner < 2 ? height / 2 - yRadius : yRadius - height / 2);
                for (int k = 0; k <= segments; k++)
                {
                    float angle = (corner + (float)k / segments) * MathHelper.PiOver2;
                    vertices.Add(center + new Vector2(xRadius * (float)Math.Cos(angle), yRadius * (float)Math.Sin(angle)));
                }
            }
            return CreatePolygon(world, vertices, density);
        }

        public static Body CreatePolygon(World world, Vertices vertices, float density)
        {
            Body body = new Body(world);
            FixtureFactory.AttachPolygon(vertices, density, body);
            return body;
        }

        public static Body CreateCompoundPolygon(World world, List<Vertices> list, float density)
        {
            Body body = new Body(world);
            foreach (Vertices vertices in list)
                FixtureFactory.AttachPolygon(vertices, density, body);
            return body;
        }

        public static Body CreateEdge(World world, Vector2 start, Vector2 end)
        {
            Body body = new Body(world);
            new Fixture(body, new EdgeShape(start, end));
            return body;
        }

        public static BreakableBody CreateBreakableBody(World world, Vertices vertices, float density, Vector2 position)
        {
            return new BreakableBody(world, vertices, density, position);
        }
    }

    public static class FixtureFactory
    {
        public static Fixture AttachCircle(float radius, float density, Body body, object userData = null)
        {
            return AttachCircle(radius, density, body, Vector2.Zero, userData);
        }

        public static Fixture AttachCircle(float radius, float density, Body body, Vector2 offset, object userData)
        {
            return new Fixture(body, new CircleShape(radius, density) { Position = offset }, userData);
        }

        /// <summary>Corners from (-w/2, -h/2) counter-clockwise, moved by offset.</summary>
        public static Fixture AttachRectangle(float width, float height, float density, Vector2 offset, Body body, object userData = null)
        {
            Vertices box = new Vertices(new[] { new Vector2(-width / 2, -height / 2), new Vector2(width / 2, -height / 2),
                new Vector2(width / 2, height / 2), new Vector2(-width / 2, height / 2) });
            box.Translate(offset);
            return AttachPolygon(box, density, body, userData);
        }

        public static Fixture AttachPolygon(Vertices vertices, float density, Body body, object userData = null)
        {
            return new Fixture(body, new PolygonShape(vertices, density), userData);
        }
    }
}

namespace FarseerPhysics.DebugViews
{
    /// <summary>A stand-in for the physics debug drawing: it draws nothing.</summary>
    public class DebugViewXNA
    {
        /// <summary>
        /// The world argument is ignored here, whereas Farseer's view keeps it in order to draw its
        /// bodies, joints and contacts.
        /// </summary>
        public DebugViewXNA(World world)
        {
        }
    }
}
