/*
 * Defines a Cat11 rectangular bullet that grows along its local x axis and then launches. Each
 * Update moves the rectangle's two far corners outward until the edge from vertex 0 to vertex 1
 * reaches base speed / 5, then applies a single push. Its collision handler calls OnHit on each
 * victim that passes StandardBulletCollisionVictimCheck and always returns false, so contacts
 * never block it physically. It dies once both far corners leave the room's bounding box, and each
 * tick it emits a trail line across its far edge.
 */
#region Using Statements


using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

using Krypton;
using Krypton.Lights;

using UberLibrary;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;

using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;
#endregion

namespace Runers.Objects.Spells
{
    class Spell_Flame_Bomb_Bullet_Explosion_Bullet : Bullet
    {
        /// <summary>
        /// Length the rectangle grows to, set from base speed while growth uses current speed.
        /// Example: base and current speed 10 with size 0.5 gives a target of 2; at 0.04 per tick,
        /// growth takes 38 ticks.
        /// </summary>
        private float target_length;

        public Spell_Flame_Bomb_Bullet_Explosion_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(332, unique_id_override, source, cast_data)
        {
            // Square body of the current bullet size; Farseer orders its vertices so that 0 to 1
            // runs along local x and 1 and 2 are the +x corners.
            body = BodyFactory.CreateRectangle(screen_source.World, current_bullet_size, current_bullet_size, 1f);
            body.IsStatic = false;
            body.OnCollision += CollisionEvent;
            body.CollisionCategories = (Category)(Category.Cat11);
            body.UserData = this;
            body.Position = origin;
            SetDirectionRotationStandard(direction_radians);
            immune_to_forces = true;
            target_length = base_bullet_speed / 5f;
        }

        /// <summary>
        /// Returning false keeps the contact from producing a physical response, so the bullet
        /// passes through victims and hits each that passes the check.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // Growth continues only while the measured edge is still shorter than
                // target_length.
                if (target_length > Vector2.Distance((((PolygonShape)body.FixtureList[0].Shape).Vertices)[0], (((PolygonShape)body.FixtureList[0].Shape).Vertices)[1]))
                {
                    (((PolygonShape)body.FixtureList[0].Shape).Vertices)[1] += new Vector2(current_bullet_speed * 0.004f, 0f);
                    (((PolygonShape)body.FixtureList[0].Shape).Vertices)[2] += new Vector2(current_bullet_speed * 0.004f, 0f);
                    // Re-applying the current transform makes the engine refresh the fixture after
                    // its vertices were edited by hand.
                    Vector2 position = body.Position;
                    body.SetTransform(ref position, body.Rotation);
                    // True only on the tick that growth reaches the target, so the push is applied
                    // once.
                    if (target_length <= Vector2.Distance((((PolygonShape)body.FixtureList[0].Shape).Vertices)[0], (((PolygonShape)body.FixtureList[0].Shape).Vertices)[1]))
                    {
                        body.ApplyForce(Vector2.Multiply(direction, current_bullet_speed * body.Mass * 12f));
                    }
                }

                // Vertices 1 and 2 are turned into world positions of the far corners by rotating
                // them about the body by its rotation.
                Vector2 endpoint1 = uber_Misc.RotateAboutOrigin(body.Position + (((PolygonShape)body.FixtureList[0].Shape).Vertices)[1], body.Position, MathHelper.ToDegrees(body.Rotation));
                Vector2 endpoint2 = uber_Misc.RotateAboutOrigin(body.Position + (((PolygonShape)body.FixtureList[0].Shape).Vertices)[2], body.Position, MathHelper.ToDegrees(body.Rotation));

                // The bullet survives while at least one far corner is still inside the room.
                if (!screen_source.current_room.InsideRoomBoundingBox(endpoint1) && !screen_source.current_room.InsideRoomBoundingBox(endpoint2))
                {
                    Die(true);
                    return;
                }
                // Each line emitter is set perpendicular to the bullet and scaled by size relative
                // to base size, so the trail spans the far edge.
                foreach (LineEmitter le in screen_source.GetPEMEmitter(spell_source.particle_trail2))
                {
                    le.Angle = body.Rotation + MathHelper.PiOver2;
                    le.Length = 16 * current_bullet_size / bullet_data.base_bullet_size;
                }
                // Trail is emitted at the midpoint of the far edge, in display units.
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, ConvertUnits.ToDisplayUnits((endpoint1 + endpoint2) / 2f));
            }
        }
    }
}
