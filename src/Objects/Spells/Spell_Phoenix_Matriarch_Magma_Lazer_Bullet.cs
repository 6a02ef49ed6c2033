/*
 * A laser bullet with its own rectangular Cat11 body. It ignores forces and never physically
 * collides: touches only report hits. Each update it stretches its far edge until the length
 * reaches a fifth of the base bullet speed, then it is pushed once along its direction. It dies
 * when both far corners leave the room. Each update also lays a line-emitter trail along that far
 * edge.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Magma_Lazer_Bullet : Bullet
    {
        /// <summary>
        /// The length the beam grows to: base_bullet_speed / 5.
        /// </summary>
        float target_length;

        public Spell_Phoenix_Matriarch_Magma_Lazer_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(232, unique_id_override, source, cast_data)
        {
            // Starts as a square whose side is current_bullet_size, so vertex 0 to vertex 1 is one
            // side's length.
            body = BodyFactory.CreateRectangle(screen_source.World, current_bullet_size, current_bullet_size, current_density);
            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat11;
            // UserData is set so collision code elsewhere can cast this body back to a bullet, as
            // SeparationEvent does for Cat11.
            body.UserData = this;
            
            //Begin calculations
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            immune_to_forces = true;
            target_length = base_bullet_speed / 5.0f;
        }

        /// <summary>
        /// Victims that pass the standard check get OnHit. Returning false tells Farseer to ignore
        /// the contact, so the laser passes through everything.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if(StandardBulletCollisionVictimCheck(b))
            {
                ((Updatable)b.Body.UserData).OnHit(this);
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // Grows only while the edge from vertex 0 to vertex 1 is shorter than
                // target_length.
                if (target_length > Vector2.Distance(((PolygonShape)body.FixtureList[0].Shape).Vertices[0], ((PolygonShape)body.FixtureList[0].Shape).Vertices[1]))
                {
                    ((PolygonShape)body.FixtureList[0].Shape).Vertices[1] += new Vector2(current_bullet_speed * .004f, 0);
                    ((PolygonShape)body.FixtureList[0].Shape).Vertices[2] += new Vector2(current_bullet_speed * .004f, 0);
                    // The body is re-set to its own position and rotation right after the shape's
                    // vertices are edited in place.
                    Vector2 pos = body.Position;
                    body.SetTransform(ref pos, body.Rotation);
                    // The force is applied only on the update where growth first reaches the
                    // target, and a grown beam skips this block. Example: with base and current
                    // speed 50 and size 0.5, the target is 10 and each update adds 0.2, so it
                    // takes about 48 updates.
                    if (target_length <= Vector2.Distance(((PolygonShape)body.FixtureList[0].Shape).Vertices[0], ((PolygonShape)body.FixtureList[0].Shape).Vertices[1]))
                    {
                        body.ApplyForce(Vector2.Multiply(direction, current_bullet_speed * body.Mass * 12));
                    }
                }

                // Vertices 1 and 2 are the far corners. They are offset by the body position and
                // rotated by the body's rotation, in degrees, to get world points.
                Vector2 tip = UberLibrary.uber_Misc.RotateAboutOrigin(body.Position + ((PolygonShape)body.FixtureList[0].Shape).Vertices[1], body.Position,
                    MathHelper.ToDegrees(body.Rotation));
                Vector2 base_v = UberLibrary.uber_Misc.RotateAboutOrigin(body.Position + ((PolygonShape)body.FixtureList[0].Shape).Vertices[2], body.Position,
                    MathHelper.ToDegrees(body.Rotation));
                // Dies only when both far corners are out of the room.
                if (!screen_source.current_room.InsideRoomBounds(tip) && !screen_source.current_room.InsideRoomBounds(base_v))
                {
                    Die(true);
                    return;
                }
                foreach (ProjectMercury.Emitters.LineEmitter be in screen_source.GetPEMEmitter(spell_source.particle_trail2))
                {
                    // The emitter line is set at right angles to the beam, and its length scales
                    // with the current size relative to the base size: 16 × current / base.
                    be.Angle = body.Rotation + (float)(Math.PI / 2.0);
                    be.Length = 16 * current_bullet_size / bullet_data.base_bullet_size;
                }
                // The trail is emitted at the midpoint of the far edge, converted to display
                // units.
                screen_source.TriggerPEMParticle(spell_source.particle_trail2, FarseerPhysics.SamplesFramework.ConvertUnits.ToDisplayUnits((tip + base_v) / 2));
            }
        }
    }
}
