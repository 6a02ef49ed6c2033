// A small replacement for the FarseerPhysics engine, written for this game: the shapes and the tests
// that find whether two shapes touch (circles, convex polygons and edges), point tests and ray casts.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

namespace FarseerPhysics.Collision
{
    public struct AABB
    {
        public Vector2 LowerBound;
        public Vector2 UpperBound;

        public Vector2 Center
        {
            get { return (LowerBound + UpperBound) / 2; }
        }
    }

    /// <summary>Where two shapes touch: PointCount is 0 when they don't.</summary>
    public struct Manifold
    {
        /// <summary>
        /// PointCount is only 0 or 1 here, with a single Normal and Depth and no contact position.
        /// Farseer's manifold can hold two points and stores a local normal and point according to
        /// its manifold type.
        /// </summary>
        public int PointCount;
        /// <summary>From the first shape to the second.</summary>
        internal Vector2 Normal;
        internal float Depth;
    }

    /// <summary>A shape placed in the world: its vertices (one for a circle), the outward normals of
    /// its sides, its radius and its bounding box.</summary>
    internal class Geometry
    {
        internal Vector2[] v = new Vector2[4], n = new Vector2[4];
        internal int count;
        internal float radius;
        internal AABB box;

        internal void Set(IList<Vector2> local, ref Transform xf, float r)
        {
            count = local.Count;
            radius = r;
            if (v.Length < count)
            {
                v = new Vector2[count];
                n = new Vector2[count];
            }
            float area = 0;
            for (int i = 0; i < count; i++)
            {
                v[i] = xf.Apply(local[i]);
                Vector2 next = local[(i + 1) % count];
                area += Vertices.Cross(local[i], next);
            }
            float sign = area >= 0 ? 1 : -1;
            box.LowerBound = new Vector2(float.MaxValue);
            box.UpperBound = new Vector2(float.MinValue);
            for (int i = 0; i < count; i++)
            {
                Vector2 e = v[(i + 1) % count] - v[i];
                n[i] = e == Vector2.Zero ? Vector2.Zero : Vector2.Normalize(new Vector2(e.Y, -e.X)) * sign;
                box.LowerBound = Vector2.Min(box.LowerBound, v[i] - new Vector2(r));
                box.UpperBound = Vector2.Max(box.UpperBound, v[i] + new Vector2(r));
            }
        }
    }

    public static class Collision
    {
        /// <summary>
        /// Each of the five collide methods here forwards to one shared overlap test. Farseer's
        /// versions clip the touching features to find the contact points.
        /// </summary>
        public static void CollidePolygons(ref Manifold manifold, PolygonShape a, ref Transform xfA, PolygonShape b, ref Transform xfB)
        {
            CollideShapes(ref manifold, a, ref xfA, b, ref xfB);
        }

        public static void CollideCircles(ref Manifold manifold, CircleShape a, ref Transform xfA, CircleShape b, ref Transform xfB)
        {
            CollideShapes(ref manifold, a, ref xfA, b, ref xfB);
        }

        public static void CollidePolygonAndCircle(ref Manifold manifold, PolygonShape a, ref Transform xfA, CircleShape b, ref Transform xfB)
        {
            CollideShapes(ref manifold, a, ref xfA, b, ref xfB);
        }

        public static void CollideEdgeAndPolygon(ref Manifold manifold, EdgeShape a, ref Transform xfA, PolygonShape b, ref Transform xfB)
        {
            CollideShapes(ref manifold, a, ref xfA, b, ref xfB);
        }

        public static void CollideEdgeAndCircle(ref Manifold manifold, EdgeShape a, ref Transform xfA, CircleShape b, ref Transform xfB)
        {
            CollideShapes(ref manifold, a, ref xfA, b, ref xfB);
        }

        private static void CollideShapes(ref Manifold manifold, Shape a, ref Transform xfA, Shape b, ref Transform xfB)
        {
            Geometry ga = new Geometry(), gb = new Geometry();
            a.Fill(ga, ref xfA);
            b.Fill(gb, ref xfB);
            Collide(ref manifold, ga, gb);
        }

        internal static void Collide(ref Manifold m, Geometry a, Geometry b)
        {
            m.PointCount = 0;
            if (a.count == 0 || b.count == 0)
                return;
            if (a.count == 1 && b.count == 1)
            {
                Vector2 d = b.v[0] - a.v[0];
                float dist = d.Length();
                if (dist > a.radius + b.radius)
                    return;
                m.Normal = dist > 1e-6f ? d / dist : Vector2.UnitY;
                m.Depth = a.radius + b.radius - dist;
                m.PointCount = 1;
            }
            else if (b.count == 1)
                PolygonAndCircle(ref m, a, b);
            else if (a.count == 1)
            {
                PolygonAndCircle(ref m, b, a);
                m.Normal = -m.Normal;
            }
            else
                Polygons(ref m, a, b);
        }

        /// <summary>A polygon or edge against a circle; the normal points from the polygon.</summary>
        private static void PolygonAndCircle(ref Manifold m, Geometry p, Geometry c)
        {
            Vector2 center = c.v[0];
            float r = c.radius, separation = float.MinValue;
            int face = 0;
            for (int i = 0; i < p.count; i++)
            {
                float s = Vector2.Dot(p.n[i], center - p.v[i]);
                if (s > r)
                    return;
                if (s > separation)
                {
                    separation = s;
                    face = i;
                }
            }
            Vector2 v1 = p.v[face], v2 = p.v[(face + 1) % p.count];
            m.Normal = p.n[face];
            m.Depth = r - separation;
            if (separation > 1e-5f)
            {
                // Past a corner, the nearest point is that corner.
                Vector2 corner = Vector2.Dot(center - v1, v2 - v1) <= 0 ? v1 : Vector2.Dot(center - v2, v1 - v2) <= 0 ? v2 : center;
                if (corner != center)
                {
                    Vector2 d = center - corner;
                    float dist = d.Length();
                    if (dist > r)
                        return;
                    if (dist > 1e-6f)
                        m.Normal = d / dist;
                    m.Depth = r - dist;
                }
            }
            m.PointCount = 1;
        }

        /// <summary>Two convex polygons (or edges): the side along which they overlap least.</summary>
        private static void Polygons(ref Manifold m, Geometry a, Geometry b)
        {
            float sa = MaxSeparation(a, b, out Vector2 na);
            if (sa > 0)
                return;
            float sb = MaxSeparation(b, a, out Vector2 nb);
            if (sb > 0)
                return;
            m.Normal = sb > sa + 0.0005f ? -nb : na;
            m.Depth = -Math.Max(sa, sb);
            m.PointCount = 1;
        }

        private static float MaxSeparation(Geometry a, Geometry b, out Vector2 normal)
        {
            float best = float.MinValue;
            normal = Vector2.Zero;
            for (int i = 0; i < a.count; i++)
            {
                float s = float.MaxValue;
                for (int j = 0; j < b.count; j++)
                    s = Math.Min(s, Vector2.Dot(a.n[i], b.v[j] - a.v[i]));
                if (s > best)
                {
                    best = s;
                    normal = a.n[i];
                }
            }
            return best;
        }

        internal static bool TestPoint(Geometry g, Vector2 point)
        {
            if (g.count == 1)
                return Vector2.DistanceSquared(point, g.v[0]) <= g.radius * g.radius;
            if (g.count < 3)
                return false;
            for (int i = 0; i < g.count; i++)
            {
                if (Vector2.Dot(g.n[i], point - g.v[i]) > 0)
                    return false;
            }
            return true;
        }

        /// <summary>Where the segment p1-p2 first enters the shape, as a fraction of its length.</summary>
        internal static bool RayCast(Geometry g, Vector2 p1, Vector2 p2, float max_fraction, out Vector2 normal, out float fraction)
        {
            Vector2 d = p2 - p1;
            normal = Vector2.Zero;
            fraction = 0;
            if (g.count == 1)
            {
                Vector2 s = p1 - g.v[0];
                float a = d.LengthSquared(), b = Vector2.Dot(s, d), c = s.LengthSquared() - g.radius * g.radius;
                float disc = b * b - a * c;
                if (a < 1e-9f || disc < 0)
                    return false;
                fraction = (-b - (float)Math.Sqrt(disc)) / a;
                if (fraction < 0 || fraction > max_fraction)
                    return false;
                normal = Vector2.Normalize(s + fraction * d);
                return true;
            }
            if (g.count == 2)
            {
                Vector2 e = g.v[1] - g.v[0], n = g.n[0];
                float den = Vector2.Dot(n, d);
                if (den == 0)
                    return false;
                fraction = Vector2.Dot(n, g.v[0] - p1) / den;
                float along = Vector2.Dot(p1 + fraction * d - g.v[0], e) / e.LengthSquared();
                if (fraction < 0 || fraction > max_fraction || along < 0 || along > 1)
                    return false;
                normal = den > 0 ? -n : n;
                return true;
            }
            float lower = 0, upper = max_fraction;
            int index = -1;
            for (int i = 0; i < g.count; i++)
            {
                float num = Vector2.Dot(g.n[i], g.v[i] - p1), den = Vector2.Dot(g.n[i], d);
                if (den == 0)
                {
                    if (num < 0)
                        return false;
                }
                else if (den < 0 && num < lower * den)
                {
                    lower = num / den;
                    index = i;
                }
                else if (den > 0 && num < upper * den)
                    upper = num / den;
                if (upper < lower)
                    return false;
            }
            if (index < 0)
                return false;
            fraction = lower;
            normal = g.n[index];
            return true;
        }
    }
}

namespace FarseerPhysics.Collision.Shapes
{
    public enum ShapeType { Unknown = -1, Circle, Edge, Polygon, Loop }

    public abstract class Shape
    {
        public ShapeType ShapeType { get; protected set; }
        public float Radius { get; set; }
        public float Density { get; set; }

        public int ChildCount
        {
            // Always 1 here, also for a LoopShape, whereas Farseer's loop shape reports one child
            // per edge.
            get { return 1; }
        }

        public void ComputeAABB(out AABB aabb, ref Transform transform, int childIndex)
        {
            // childIndex is ignored and the box covers the whole shape, whereas Farseer uses it to
            // pick one edge of a loop.
            Geometry g = new Geometry();
            Fill(g, ref transform);
            aabb = g.box;
        }

        public abstract Shape Clone();
        internal abstract void Fill(Geometry g, ref Transform xf);

        /// <summary>The mass, and the rotational inertia about the body's origin.</summary>
        internal abstract float ComputeMass(out float inertia);
    }

    public class CircleShape : Shape
    {
        /// <summary>The centre, relative to the body.</summary>
        public Vector2 Position;
        private readonly Vector2[] local = new Vector2[1];

        public CircleShape(float radius, float density)
        {
            ShapeType = ShapeType.Circle;
            Radius = radius;
            Density = density;
        }

        public override Shape Clone()
        {
            return new CircleShape(Radius, Density) { Position = Position };
        }

        internal override void Fill(Geometry g, ref Transform xf)
        {
            local[0] = Position;
            g.Set(local, ref xf, Radius);
        }

        internal override float ComputeMass(out float inertia)
        {
            float mass = Density * MathHelper.Pi * Radius * Radius;
            inertia = mass * (Radius * Radius / 2 + Position.LengthSquared());
            return mass;
        }
    }

    /// <summary>A convex polygon; its Vertices may be changed in place.</summary>
    public class PolygonShape : Shape
    {
        public Vertices Vertices { get; private set; }

        public PolygonShape(Vertices vertices, float density)
        {
            ShapeType = ShapeType.Polygon;
            // Any number of vertices is accepted here, whereas Farseer's polygon shape asserts a
            // count between 3 and Settings.MaxPolygonVertices.
            Vertices = new Vertices(vertices);
            Density = density;
        }

        public override Shape Clone()
        {
            return new PolygonShape(Vertices, Density);
        }

        internal override void Fill(Geometry g, ref Transform xf)
        {
            g.Set(Vertices, ref xf, 0);
        }

        internal override float ComputeMass(out float inertia)
        {
            float area = 0, moment = 0;
            for (int i = 0; i < Vertices.Count; i++)
            {
                Vector2 p = Vertices[i], q = Vertices.NextVertex(i);
                float cross = Vertices.Cross(p, q);
                area += cross / 2;
                moment += cross * (Vector2.Dot(p, p) + Vector2.Dot(p, q) + Vector2.Dot(q, q)) / 12;
            }
            inertia = Math.Abs(moment) * Density;
            return Math.Abs(area) * Density;
        }
    }

    /// <summary>A line segment, collided from both sides.</summary>
    public class EdgeShape : Shape
    {
        public Vector2 Vertex1, Vertex2;
        private readonly Vector2[] local = new Vector2[2];

        public EdgeShape(Vector2 start, Vector2 end)
        {
            ShapeType = ShapeType.Edge;
            Vertex1 = start;
            Vertex2 = end;
        }

        public override Shape Clone()
        {
            return new EdgeShape(Vertex1, Vertex2);
        }

        internal override void Fill(Geometry g, ref Transform xf)
        {
            local[0] = Vertex1;
            local[1] = Vertex2;
            g.Set(local, ref xf, 0);
        }

        internal override float ComputeMass(out float inertia)
        {
            inertia = 0;
            return 0;
        }
    }

    /// <summary>A closed chain of vertices; drawn only, as nothing in the game collides with one.</summary>
    public class LoopShape : Shape
    {
        public Vertices Vertices { get; private set; }

        public LoopShape(Vertices vertices)
        {
            ShapeType = ShapeType.Loop;
            Vertices = new Vertices(vertices);
        }

        public override Shape Clone()
        {
            return new LoopShape(Vertices);
        }

        internal override void Fill(Geometry g, ref Transform xf)
        {
            // With no points, a loop never collides, and ComputeAABB gives an inverted box whose
            // lower bound stays at float.MaxValue. In Farseer, a loop collides as the chain of
            // edges along its vertices.
            g.Set(new Vector2[0], ref xf, 0);
        }

        internal override float ComputeMass(out float inertia)
        {
            inertia = 0;
            return 0;
        }
    }
}
