// A small replacement for the FarseerPhysics engine, written for this game: the world, its bodies,
// fixtures, contacts and distance joints, stepped by a simple impulse solver with position correction.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;

namespace FarseerPhysics.Dynamics
{
    [Flags]
    public enum Category
    {
        None = 0, All = int.MaxValue, AllCategories = int.MaxValue,
        Cat1 = 1, Cat2 = 1 << 1, Cat3 = 1 << 2, Cat4 = 1 << 3, Cat5 = 1 << 4, Cat6 = 1 << 5, Cat7 = 1 << 6,
        Cat8 = 1 << 7, Cat9 = 1 << 8, Cat10 = 1 << 9, Cat11 = 1 << 10, Cat12 = 1 << 11, Cat13 = 1 << 12,
        Cat14 = 1 << 13, Cat15 = 1 << 14, Cat16 = 1 << 15, Cat17 = 1 << 16, Cat18 = 1 << 17, Cat19 = 1 << 18,
        Cat20 = 1 << 19, Cat21 = 1 << 20, Cat22 = 1 << 21, Cat23 = 1 << 22, Cat24 = 1 << 23, Cat25 = 1 << 24,
        Cat26 = 1 << 25, Cat27 = 1 << 26, Cat28 = 1 << 27, Cat29 = 1 << 28, Cat30 = 1 << 29, Cat31 = 1 << 30
    }

    public enum BodyType { Static, Kinematic, Dynamic }

    public delegate bool OnCollisionEventHandler(Fixture fixtureA, Fixture fixtureB, Contact contact);
    public delegate void OnSeparationEventHandler(Fixture fixtureA, Fixture fixtureB);
    public delegate bool BeginContactDelegate(Contact contact);
    public delegate void EndContactDelegate(Contact contact);
    /// <summary>Returns -1 to skip the fixture, 0 to stop, a fraction to clip the ray, 1 to go on.</summary>
    public delegate float RayCastCallback(Fixture fixture, Vector2 point, Vector2 normal, float fraction);

    public class ContactManager
    {
        public BeginContactDelegate BeginContact;
        public EndContactDelegate EndContact;
    }

    public class Fixture
    {
        private static int next_id;
        internal readonly int id = ++next_id;
        internal readonly Geometry geom = new Geometry();

        public Body Body { get; private set; }
        public Shape Shape { get; private set; }
        public object UserData;
        public Category CollisionCategories = Category.Cat1;
        public Category CollidesWith = Category.All;
        public short CollisionGroup;
        public bool IsSensor;
        public float Friction = 0.2f;
        public float Restitution;
        public OnCollisionEventHandler OnCollision;
        public OnSeparationEventHandler OnSeparation;

        public Fixture(Body body, Shape shape, object userData = null)
        {
            Body = body;
            Shape = shape;
            UserData = userData;
            body.FixtureList.Add(this);
            body.ResetMassData();
        }

        /// <summary>Attaches a copy of this fixture (its own copy of the shape) to another body.</summary>
        public Fixture Clone(Body body)
        {
            Fixture f = new Fixture(body, Shape.Clone(), UserData);
            f.CollisionCategories = CollisionCategories;
            f.CollidesWith = CollidesWith;
            f.CollisionGroup = CollisionGroup;
            f.IsSensor = IsSensor;
            f.Friction = Friction;
            f.Restitution = Restitution;
            f.OnCollision = OnCollision;
            f.OnSeparation = OnSeparation;
            return f;
        }

        internal bool ShouldCollide(Fixture other)
        {
            if (CollisionGroup != 0 && CollisionGroup == other.CollisionGroup)
                return CollisionGroup > 0;
            return (CollisionCategories & other.CollidesWith) != 0 && (other.CollisionCategories & CollidesWith) != 0;
        }
    }

    public class Body
    {
        public World World { get; private set; }
        public List<Fixture> FixtureList { get; private set; }
        public object UserData;
        public Vector2 Position;
        public float Rotation;
        public Vector2 LinearVelocity;
        public float AngularVelocity;
        public float LinearDamping;
        public float AngularDamping;
        public bool FixedRotation;
        /// <summary>
        /// This flag is only stored: no body ever sleeps in this stub, whereas Farseer lets a
        /// resting body with this flag set fall asleep.
        /// </summary>
        public bool SleepingAllowed = true;
        public bool Enabled = true;

        internal Vector2 force, start_position;
        internal float torque, mass = 1, inertia = 1;
        internal bool removed;
        private BodyType body_type = BodyType.Static;

        public Body(World world)
        {
            World = world;
            FixtureList = new List<Fixture>();
            world.BodyList.Add(this);
        }

        public BodyType BodyType
        {
            get { return body_type; }
            set
            {
                // Only the velocities change here. Farseer's setter also recomputes the mass data,
                // clears force and torque, and destroys the body's contacts. With this stub,
                // pending force and torque last until the next step, and old contacts are only
                // re-checked when that step runs.
                body_type = value;
                if (value == BodyType.Static)
                {
                    LinearVelocity = Vector2.Zero;
                    AngularVelocity = 0;
                }
            }
        }

        public bool IsStatic
        {
            get { return body_type == BodyType.Static; }
            set { BodyType = value ? BodyType.Static : BodyType.Dynamic; }
        }

        /// <summary>The body's mass; setting it keeps the fixtures and scales the inertia with it.</summary>
        public float Mass
        {
            get { return mass; }
            set
            {
                if (mass > 0)
                    inertia *= value / mass;
                // Zero or a negative value is stored as given, so InvMass becomes 0 and forces and
                // impulses stop moving the body. Farseer stores a mass of 1 in that case.
                mass = value;
            }
        }

        /// <summary>The same damping as LinearDamping, under the name the movement code uses.</summary>
        public float LinearMovementDamping
        {
            get { return LinearDamping; }
            set { LinearDamping = value; }
        }

        internal bool IsDynamic
        {
            get { return body_type == BodyType.Dynamic; }
        }

        internal float InvMass
        {
            get { return body_type == BodyType.Dynamic && mass > 0 ? 1 / mass : 0; }
        }

        internal float InvInertia
        {
            get { return body_type == BodyType.Dynamic && !FixedRotation && inertia > 0 ? 1 / inertia : 0; }
        }

        public Category CollisionCategories
        {
            get { return FixtureList.Count > 0 ? FixtureList[0].CollisionCategories : Category.Cat1; }
            set { foreach (Fixture f in FixtureList) f.CollisionCategories = value; }
        }

        public bool IsSensor
        {
            get { return FixtureList.Count > 0 && FixtureList[0].IsSensor; }
            set { foreach (Fixture f in FixtureList) f.IsSensor = value; }
        }

        public float Friction
        {
            get { return FixtureList.Count > 0 ? FixtureList[0].Friction : 0; }
            set { foreach (Fixture f in FixtureList) f.Friction = value; }
        }

        public float Restitution
        {
            get { return FixtureList.Count > 0 ? FixtureList[0].Restitution : 0; }
            set { foreach (Fixture f in FixtureList) f.Restitution = value; }
        }

        /// <summary>Adds the handler to every fixture the body holds now.</summary>
        public event OnCollisionEventHandler OnCollision
        {
            add { foreach (Fixture f in FixtureList) f.OnCollision += value; }
            remove { foreach (Fixture f in FixtureList) f.OnCollision -= value; }
        }

        public event OnSeparationEventHandler OnSeparation
        {
            add { foreach (Fixture f in FixtureList) f.OnSeparation += value; }
            remove { foreach (Fixture f in FixtureList) f.OnSeparation -= value; }
        }

        public void ApplyForce(Vector2 force)
        {
            this.force += force;
        }

        /// <summary>A force at a world point off the body's origin also turns the body.</summary>
        public void ApplyForce(Vector2 force, Vector2 point)
        {
            this.force += force;
            // The lever arm is measured from Position, the body's origin, while Farseer measures
            // it from the world centre of mass. A body whose centre of mass lies off its origin
            // therefore turns differently here.
            torque += Vertices.Cross(point - Position, force);
        }

        public void ApplyLinearImpulse(Vector2 impulse)
        {
            LinearVelocity += impulse * InvMass;
        }

        public void ApplyLinearImpulse(Vector2 impulse, Vector2 point)
        {
            LinearVelocity += impulse * InvMass;
            // The turn is taken about Position rather than about the world centre of mass as in
            // Farseer, the same difference as in ApplyForce with a point.
            AngularVelocity += InvInertia * Vertices.Cross(point - Position, impulse);
        }

        public void ApplyTorque(float torque)
        {
            this.torque += torque;
        }

        public void ResetDynamics()
        {
            LinearVelocity = Vector2.Zero;
            AngularVelocity = 0;
            force = Vector2.Zero;
            torque = 0;
        }

        /// <summary>The velocity the next step of dt will give, with the forces applied so far.</summary>
        public Vector2 GetLinearVelocityIncludingForce(float dt)
        {
            if (body_type != BodyType.Dynamic)
                return LinearVelocity;
            return (LinearVelocity + dt * (World.Gravity + InvMass * force)) / (1 + dt * LinearDamping);
        }

        /// <summary>How far the body moves in the next step of dt.</summary>
        public float GetTravelDistance(float dt)
        {
            return GetLinearVelocityIncludingForce(dt).Length() * dt;
        }

        public void SetTransform(ref Vector2 position, float rotation)
        {
            Position = position;
            Rotation = rotation;
        }

        public void SetTransformIgnoreContacts(ref Vector2 position, float angle)
        {
            SetTransform(ref position, angle);
        }

        public void GetTransform(out Transform transform)
        {
            transform = new Transform();
            transform.Set(Position, Rotation);
        }

        public void DestroyFixture(Fixture fixture)
        {
            FixtureList.Remove(fixture);
            ResetMassData();
        }

        public void Dispose()
        {
            World.RemoveBody(this);
        }

        internal void ResetMassData()
        {
            mass = 0;
            inertia = 0;
            foreach (Fixture f in FixtureList)
            {
                float i;
                mass += f.Shape.ComputeMass(out i);
                inertia += i;
            }
            if (mass <= 0)
                mass = 1;
            if (inertia <= 0)
                inertia = mass;
        }
    }

    /// <summary>
    /// This stub builds one compound body from the convex parts of the outline and never breaks it.
    /// Farseer's breakable body splits into its separate pieces when a collision pushes harder than
    /// its strength allows.
    /// </summary>
    public class BreakableBody
    {
        public Body MainBody { get; private set; }

        public BreakableBody(World world, Vertices vertices, float density, Vector2 position)
        {
            MainBody = Factories.BodyFactory.CreateCompoundPolygon(world, Common.Decomposition.BayazitDecomposer.ConvexPartition(vertices), density);
            MainBody.Position = position;
        }
    }

    public class World
    {
        private const int velocity_iterations = 8, position_iterations = 3, max_substeps = 8;
        private const float slop = 0.005f, baumgarte = 0.4f, max_correction = 0.2f, restitution_threshold = 1f;

        public Vector2 Gravity;
        public ContactManager ContactManager { get; private set; }
        public List<Body> BodyList { get; private set; }
        public List<Joint> JointList { get; private set; }

        private readonly Dictionary<long, Contact> contacts = new Dictionary<long, Contact>();
        private readonly List<Fixture> live_fixtures = new List<Fixture>();
        private readonly List<Contact> active_contacts = new List<Contact>();
        private readonly List<Body> pending_removals = new List<Body>();
        private bool is_stepping;
        private int stamp;

        public World(Vector2 gravity)
        {
            Gravity = gravity;
            ContactManager = new ContactManager();
            BodyList = new List<Body>();
            JointList = new List<Joint>();
        }

        public void AddJoint(Joint joint)
        {
            JointList.Add(joint);
        }

        public void RemoveJoint(Joint joint)
        {
            JointList.Remove(joint);
        }

        /// <summary>Removes the body (after the step, when called during one). Its contacts end,
        /// with their separation events, at the next step.</summary>
        public void RemoveBody(Body body)
        {
            if (body.removed)
                return;
            body.removed = true;
            if (is_stepping)
            {
                pending_removals.Add(body);
                return;
            }
            BodyList.Remove(body);
            JointList.RemoveAll(j => j.BodyA == body || j.BodyB == body);
        }

        public void Clear()
        {
            foreach (Body b in BodyList)
                b.removed = true;
            BodyList.Clear();
            JointList.Clear();
            contacts.Clear();
        }

        public List<Fixture> TestPointAll(Vector2 point)
        {
            List<Fixture> result = new List<Fixture>();
            foreach (Fixture f in SyncFixtures())
            {
                if (Collision.Collision.TestPoint(f.geom, point))
                    result.Add(f);
            }
            return result;
        }

        public void RayCast(RayCastCallback callback, Vector2 point1, Vector2 point2)
        {
            float max_fraction = 1;
            foreach (Fixture f in SyncFixtures().ToArray())
            {
                Vector2 normal;
                float fraction;
                if (!Collision.Collision.RayCast(f.geom, point1, point2, max_fraction, out normal, out fraction))
                    continue;
                float r = callback(f, point1 + fraction * (point2 - point1), normal, fraction);
                if (r == 0)
                    return;
                if (r > 0 && r < max_fraction)
                    max_fraction = r;
            }
        }

        public void Step(float dt)
        {
            if (dt <= 0)
                return;
            is_stepping = true;
            foreach (Body b in BodyList)
            {
                if (b.IsDynamic)
                {
                    b.LinearVelocity = b.GetLinearVelocityIncludingForce(dt);
                    b.AngularVelocity = (b.AngularVelocity + dt * b.InvInertia * b.torque) / (1 + dt * b.AngularDamping);
                }
                if (b.FixedRotation)
                    b.AngularVelocity = 0;
                b.force = Vector2.Zero;
                b.torque = 0;
            }
            Collide();
            // Fast small bodies move in smaller steps, so they don't pass through thin walls.
            float substeps = 1;
            foreach (Fixture f in live_fixtures)
            {
                float size = Math.Min(f.geom.box.UpperBound.X - f.geom.box.LowerBound.X, f.geom.box.UpperBound.Y - f.geom.box.LowerBound.Y);
                if (!f.Body.IsStatic && size > 0.01f)
                    substeps = Math.Max(substeps, f.Body.LinearVelocity.Length() * dt / (0.5f * size));
            }
            // Farseer keeps fast bodies out of walls with time-of-impact sweeps. Here the step is
            // only cut into at most max_substeps pieces, so a body too fast for that many pieces
            // can still pass a thin wall.
            int n = Math.Min((int)Math.Ceiling(substeps), max_substeps);
            for (int i = 0; i < n; i++)
            {
                if (i > 0)
                    Collide();
                Solve(dt / n);
            }
            is_stepping = false;
            foreach (Body b in pending_removals)
            {
                b.removed = false;
                RemoveBody(b);
            }
            pending_removals.Clear();
        }

        private List<Fixture> SyncFixtures()
        {
            live_fixtures.Clear();
            foreach (Body b in BodyList)
            {
                if (!b.Enabled || b.removed)
                    continue;
                Transform xf;
                b.GetTransform(out xf);
                b.start_position = b.Position;
                foreach (Fixture f in b.FixtureList)
                {
                    f.Shape.Fill(f.geom, ref xf);
                    live_fixtures.Add(f);
                }
            }
            return live_fixtures;
        }

        /// <summary>Finds the touching pairs (sweep over x), starts new contacts and ends the ones
        /// that stopped touching, firing the fixtures' and the manager's events.</summary>
        private void Collide()
        {
            stamp++;
            List<Fixture> list = SyncFixtures();
            list.Sort((x, y) => x.geom.box.LowerBound.X.CompareTo(y.geom.box.LowerBound.X));
            Fixture[] fixtures = list.ToArray();
            for (int i = 0; i < fixtures.Length; i++)
            {
                Fixture fa = fixtures[i];
                for (int j = i + 1; j < fixtures.Length && fixtures[j].geom.box.LowerBound.X <= fa.geom.box.UpperBound.X; j++)
                {
                    Fixture fb = fixtures[j];
                    if (fa.Body == fb.Body || fa.Body.removed || fb.Body.removed)
                        continue;
                    if (!fa.Body.IsDynamic && !fb.Body.IsDynamic)
                        continue;
                    if (fa.geom.box.LowerBound.Y > fb.geom.box.UpperBound.Y || fb.geom.box.LowerBound.Y > fa.geom.box.UpperBound.Y)
                        continue;
                    if (!fa.ShouldCollide(fb))
                        continue;
                    long key = fa.id < fb.id ? ((long)fa.id << 32) | (uint)fb.id : ((long)fb.id << 32) | (uint)fa.id;
                    Contact c;
                    bool existing = contacts.TryGetValue(key, out c);
                    Manifold m = new Manifold();
                    if (existing)
                        Collision.Collision.Collide(ref m, c.FixtureA.geom, c.FixtureB.geom);
                    else
                        Collision.Collision.Collide(ref m, fa.geom, fb.geom);
                    if (m.PointCount == 0)
                        continue;
                    if (!existing)
                    {
                        c = new Contact(fa, fb);
                        contacts[key] = c;
                    }
                    c.Manifold = m;
                    c.stamp = stamp;
                    if (!existing)
                        BeginContact(c);
                }
            }
            List<long> ended = null;
            foreach (KeyValuePair<long, Contact> pair in contacts)
            {
                if (pair.Value.stamp != stamp)
                    (ended ?? (ended = new List<long>())).Add(pair.Key);
            }
            if (ended == null)
                return;
            foreach (long key in ended)
            {
                Contact c = contacts[key];
                contacts.Remove(key);
                EndContact(c);
            }
        }

        private void BeginContact(Contact c)
        {
            bool enabled = true;
            if (c.FixtureA.OnCollision != null)
                foreach (OnCollisionEventHandler h in c.FixtureA.OnCollision.GetInvocationList())
                    enabled &= h(c.FixtureA, c.FixtureB, c);
            if (c.FixtureB.OnCollision != null)
                foreach (OnCollisionEventHandler h in c.FixtureB.OnCollision.GetInvocationList())
                    enabled &= h(c.FixtureB, c.FixtureA, c);
            if (ContactManager.BeginContact != null)
                enabled &= ContactManager.BeginContact(c);
            c.Enabled = enabled;
        }

        private void EndContact(Contact c)
        {
            if (c.FixtureA.OnSeparation != null)
                c.FixtureA.OnSeparation(c.FixtureA, c.FixtureB);
            if (c.FixtureB.OnSeparation != null)
                c.FixtureB.OnSeparation(c.FixtureB, c.FixtureA);
            if (ContactManager.EndContact != null)
                ContactManager.EndContact(c);
        }

        private void Solve(float h)
        {
            active_contacts.Clear();
            foreach (Contact c in contacts.Values)
            {
                Body a = c.FixtureA.Body, b = c.FixtureB.Body;
                if (!c.Enabled || c.stamp != stamp || c.FixtureA.IsSensor || c.FixtureB.IsSensor || a.removed || b.removed)
                    continue;
                float k = a.InvMass + b.InvMass;
                if (k == 0)
                    continue;
                c.normal_impulse = c.tangent_impulse = 0;
                float vn = Vector2.Dot(b.LinearVelocity - a.LinearVelocity, c.Manifold.Normal);
                c.bias = vn < -restitution_threshold ? -Math.Max(c.FixtureA.Restitution, c.FixtureB.Restitution) * vn : 0;
                active_contacts.Add(c);
            }
            foreach (Joint j in JointList)
                j.Prepare(h);

            for (int it = 0; it < velocity_iterations; it++)
            {
                // Contacts change only linear velocities along the manifold normal and its
                // tangent, not at the contact points. So collisions and friction never turn a body
                // here, unlike Farseer, which applies its impulses at each contact point and also
                // changes angular velocity.
                foreach (Contact c in active_contacts)
                {
                    Body a = c.FixtureA.Body, b = c.FixtureB.Body;
                    float ima = a.InvMass, imb = b.InvMass, k = ima + imb;
                    Vector2 n = c.Manifold.Normal, t = new Vector2(-n.Y, n.X);
                    float lambda = -(Vector2.Dot(b.LinearVelocity - a.LinearVelocity, n) - c.bias) / k;
                    float old = c.normal_impulse;
                    c.normal_impulse = Math.Max(old + lambda, 0);
                    lambda = c.normal_impulse - old;
                    a.LinearVelocity -= ima * lambda * n;
                    b.LinearVelocity += imb * lambda * n;

                    float friction = (float)Math.Sqrt(c.FixtureA.Friction * c.FixtureB.Friction) * c.normal_impulse;
                    lambda = -Vector2.Dot(b.LinearVelocity - a.LinearVelocity, t) / k;
                    old = c.tangent_impulse;
                    c.tangent_impulse = MathHelper.Clamp(old + lambda, -friction, friction);
                    lambda = c.tangent_impulse - old;
                    a.LinearVelocity -= ima * lambda * t;
                    b.LinearVelocity += imb * lambda * t;
                }
                foreach (Joint j in JointList)
                    j.SolveVelocity();
            }

            foreach (Body b in BodyList)
            {
                if (b.IsStatic || b.removed || !b.Enabled)
                    continue;
                b.Position += h * b.LinearVelocity;
                if (!b.FixedRotation)
                    b.Rotation += h * b.AngularVelocity;
            }

            // Pushes overlapping bodies apart, estimating each depth from the moves since Collide.
            for (int it = 0; it < position_iterations; it++)
            {
                foreach (Contact c in active_contacts)
                {
                    Body a = c.FixtureA.Body, b = c.FixtureB.Body;
                    Vector2 n = c.Manifold.Normal;
                    float depth = c.Manifold.Depth - Vector2.Dot((b.Position - b.start_position) - (a.Position - a.start_position), n);
                    float correction = MathHelper.Clamp(baumgarte * (depth - slop), 0, max_correction) / (a.InvMass + b.InvMass);
                    a.Position -= a.InvMass * correction * n;
                    b.Position += b.InvMass * correction * n;
                }
            }
        }
    }

}

namespace FarseerPhysics.Dynamics.Contacts
{
    /// <summary>Two fixtures that touch. Enabled is false when a collision handler refused it.</summary>
    public class Contact
    {
        public Fixture FixtureA { get; private set; }
        public Fixture FixtureB { get; private set; }
        public bool Enabled { get; set; }
        public Manifold Manifold;
        internal int stamp;
        internal float normal_impulse, tangent_impulse, bias;

        internal Contact(Fixture a, Fixture b)
        {
            FixtureA = a;
            FixtureB = b;
            Enabled = true;
        }
    }
}

namespace FarseerPhysics.Dynamics.Joints
{
    public abstract class Joint
    {
        public Body BodyA { get; protected set; }
        public Body BodyB { get; protected set; }

        internal abstract void Prepare(float dt);
        internal abstract void SolveVelocity();
    }

    /// <summary>Keeps two anchor points at Length apart: rigidly, or as a spring when Frequency is set.</summary>
    public class DistanceJoint : Joint
    {
        public Vector2 LocalAnchorA, LocalAnchorB;
        public float Length, Frequency, DampingRatio;
        private Vector2 axis;
        private float mass, gamma, bias, impulse;

        public DistanceJoint(Body bodyA, Body bodyB, Vector2 localAnchorA, Vector2 localAnchorB)
        {
            BodyA = bodyA;
            BodyB = bodyB;
            LocalAnchorA = localAnchorA;
            LocalAnchorB = localAnchorB;
            Length = Separation().Length();
        }

        private Vector2 Separation()
        {
            Transform xa, xb;
            BodyA.GetTransform(out xa);
            BodyB.GetTransform(out xb);
            return xb.Apply(LocalAnchorB) - xa.Apply(LocalAnchorA);
        }

        internal override void Prepare(float dt)
        {
            Vector2 d = Separation();
            float length = d.Length();
            axis = length > 0.005f ? d / length : Vector2.Zero;
            float k = BodyA.InvMass + BodyB.InvMass;
            float error = length - Length;
            gamma = 0;
            bias = 0.2f * error / dt;
            impulse = 0;
            if (Frequency > 0 && k > 0)
            {
                float omega = MathHelper.TwoPi * Frequency;
                float m = 1 / k;
                gamma = dt * (2 * m * DampingRatio * omega + dt * m * omega * omega);
                gamma = gamma != 0 ? 1 / gamma : 0;
                bias = error * dt * m * omega * omega * gamma;
                k += gamma;
            }
            mass = k > 0 ? 1 / k : 0;
        }

        /// <summary>
        /// Only linear velocities change, so the joint never turns either body, even when its
        /// anchors lie off the bodies' origins. Farseer's distance joint also applies the matching
        /// angular impulses.
        /// </summary>
        internal override void SolveVelocity()
        {
            float cdot = Vector2.Dot(axis, BodyB.LinearVelocity - BodyA.LinearVelocity);
            float lambda = -mass * (cdot + bias + gamma * impulse);
            impulse += lambda;
            BodyA.LinearVelocity -= BodyA.InvMass * lambda * axis;
            BodyB.LinearVelocity += BodyB.InvMass * lambda * axis;
        }
    }
}
