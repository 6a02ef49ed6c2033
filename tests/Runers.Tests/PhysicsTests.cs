/*
 * Checks the physics engine in small worlds without gravity: each test builds bodies with the
 * factory, steps the world in fixed steps and asserts on positions, velocities and the counts of
 * collision and separation events. Ball and Run are shared by the stepping tests, and the last
 * test calls the game's strip ray cast instead.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Xunit;

namespace Runers.Tests
{
    /// <summary>The physics replacement: walls stop bodies, and contacts report, filter and cancel.</summary>
    public class PhysicsTests
    {
        /// <summary>
        /// A circle of radius 0.5 and density 1 on the x axis, moving along it at speed units per
        /// second; IsStatic is cleared so the world's steps move it.
        /// </summary>
        private static Body Ball(World world, float x, float speed)
        {
            Body ball = BodyFactory.CreateCircle(world, 0.5f, 1f);
            ball.IsStatic = false;
            ball.Position = new Vector2(x, 0);
            ball.LinearVelocity = new Vector2(speed, 0);
            return ball;
        }

        private static void Run(World world, int steps)
        {
            // Each step is 1/60 s, so 60 steps are one simulated second.
            for (int i = 0; i < steps; i++)
                world.Step(1 / 60f);
        }

        [Fact]
        public void StaticWallStopsAFastBody()
        {
            World world = new World(Vector2.Zero);
            Body wall = BodyFactory.CreateRectangle(world, 0.2f, 10f, 1f, new Vector2(5, 0));
            // The wall is 0.2 wide at x=5, so its near face is at 4.9; at 40 units/s the ball
            // moves about 0.67 a step, more than the wall's width.
            Body ball = Ball(world, 0, 40);
            Run(world, 120);
            // The ball's radius is 0.5, so its centre stopping below 4.45 allows at most 0.05 of
            // overlap.
            Assert.True(ball.Position.X < 4.9f - 0.45f, "ball at " + ball.Position.X);
            Assert.Equal(new Vector2(5, 0), wall.Position);
        }

        [Fact]
        public void CirclesCollideAndPartFiringEachEventOnce()
        {
            World world = new World(Vector2.Zero);
            // Their surfaces are 2 apart and close at 10 units/s, so they meet after 0.2 s, inside
            // the 60 steps.
            Body a = Ball(world, 0, 5), b = Ball(world, 3, -5);
            a.Restitution = b.Restitution = 1f;
            int hits = 0, partings = 0;
            a.OnCollision += (fa, fb, c) => { hits++; Assert.Same(b, fb.Body); return true; };
            a.OnSeparation += (fa, fb) => partings++;
            Run(world, 60);
            // A touch lasting several steps still counts as one hit and one parting.
            Assert.Equal(1, hits);
            Assert.Equal(1, partings);
            // With restitution 1, the two equal balls swap velocities, so each moves back the way
            // it came.
            Assert.True(a.LinearVelocity.X < 0 && b.LinearVelocity.X > 0);
        }

        [Fact]
        public void FalseFromOnCollisionLetsThemPass()
        {
            World world = new World(Vector2.Zero);
            Body a = Ball(world, 0, 5), b = Ball(world, 3, 0);
            int hits = 0;
            b.OnCollision += (fa, fb, c) => { hits++; return false; };
            Run(world, 90);
            Assert.Equal(1, hits);
            // Returning false cancels the contact: a moves at 5 units/s for 1.5 s, reaching 7.5,
            // beyond b, and b is never pushed.
            Assert.True(a.Position.X > 5f);
            Assert.Equal(new Vector2(3, 0), b.Position);
        }

        [Fact]
        public void CategoryFilterStopsTheContact()
        {
            World world = new World(Vector2.Zero);
            Body a = Ball(world, 0, 5), b = Ball(world, 3, 0);
            b.CollisionCategories = Category.Cat2;
            // Cat2 is removed from a's mask, so the pair never makes contact and the handler never
            // runs.
            a.FixtureList[0].CollidesWith = Category.All & ~Category.Cat2;
            bool hit = false;
            a.OnCollision += (fa, fb, c) => hit = true;
            Run(world, 90);
            Assert.False(hit);
            Assert.True(a.Position.X > 5f);
        }

        [Fact]
        public void SensorReportsButDoesNotPush()
        {
            World world = new World(Vector2.Zero);
            Body a = Ball(world, 0, 5), b = Ball(world, 3, 0);
            b.IsSensor = true;
            int hits = 0, partings = 0;
            b.OnCollision += (fa, fb, c) => { hits++; return true; };
            b.OnSeparation += (fa, fb) => partings++;
            Run(world, 90);
            Assert.Equal(1, hits);
            Assert.Equal(1, partings);
            Assert.True(a.Position.X > 5f);
            Assert.Equal(new Vector2(3, 0), b.Position);
        }

        [Fact]
        public void StripSweepTakesOneHitNearestItsStart()
        {
            World world = new World(Vector2.Zero);
            // This box lies 1 off the centre line, spanning y 0.75 to 1.25, so only a side ray
            // reaches it; the box at 85 lies on the line but farther from the start at 100.
            Body near = BodyFactory.CreateRectangle(world, 0.2f, 0.5f, 1f, new Vector2(95, 1));
            BodyFactory.CreateRectangle(world, 0.2f, 0.5f, 1f, new Vector2(85, 0));
            Fixture target = null;
            Vector2 point = Vector2.Zero;
            UberLibrary.uber_Misc.RayCastRectangle(new Vector2(100, 0), new Vector2(80, 0), f => true, ref target, ref point, 2f, world);
            Assert.Same(near, target.Body);
            // Through a gap both side rays hit alike, and one of their hits is still taken.
            world = new World(Vector2.Zero);
            // The boxes span y 0.3 to 1.2 and -1.2 to -0.3, leaving a 0.6 gap on the strip's
            // centre line.
            BodyFactory.CreateRectangle(world, 0.2f, 0.9f, 1f, new Vector2(25, 0.75f));
            BodyFactory.CreateRectangle(world, 0.2f, 0.9f, 1f, new Vector2(25, -0.75f));
            target = null;
            UberLibrary.uber_Misc.RayCastRectangle(new Vector2(20, 0), new Vector2(30, 0), f => true, ref target, ref point, 1f, world);
            Assert.NotNull(target);
        }
    }
}
