/*
 * A boss laser projectile that starts as a square body and stretches its polygon along its local x
 * axis each step until it reaches target_length. On that step it gets a single push along its
 * direction. Collisions call OnHit on victims but are never resolved physically. It dies once both
 * far corners are outside the room. Otherwise it feeds a shared trail emitter at the midpoint of
 * its far edge and adds a short-lived orange light there at most every 0.025 s.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using Runers.ScreenSystem;
using Runers.Framework;
using UberLibrary;
using ProjectMercury.Emitters;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_MagmaLazer_Bullet : Bullet
    {
        private TimeSpan last_light_time = TimeSpan.Zero;

        private float target_length;

        public Spell_FinalBoss_MagmaLazer_Bullet(Spell source, Vector2 origin, float direction_radians, int unique_id_override,SpellCastData cast_data)
             : base(367, unique_id_override, source, cast_data)
        {
            body = BodyFactory.CreateRectangle(screen_source.World, current_bullet_size, current_bullet_size, 1);
            body.IsStatic = false;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;
            body.Position = origin;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            SetDirectionRotationStandard(direction_radians);

            immune_to_forces = true;
            // The final length is a fifth of the base speed: a base speed of 50 gives a beam 10
            // units long.
            target_length = base_bullet_speed / 5;
        }

        /// <summary>
        /// Damage, speed and size come from component slots 1, 2 and 0 of the spell, each scaled by
        /// the matching value in the cast data.
        /// </summary>
        public override float GetCurrentBulletDamage()
        {
            return(GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier);
        }
        public override float GetCurrentBulletSpeed()
        {
            return (GetComponent(spell_source, 2) * spell_cast_data.bullet_speed);
        }
        public override float GetCurrentBulletSize()
        {
            return (GetComponent(spell_source, 0) * spell_cast_data.bullet_size);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                (b.Body.UserData as Updatable).OnHit(this);
            }
            // Returning false makes Farseer ignore the contact, so the beam passes through
            // whatever it hits instead of bouncing or stopping.
            return (false);
        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // Length is measured from vertex 0 to vertex 1. Vertices 1 and 2 form the far
                // edge, and both move outward by speed × 0.004 per step, so at speed 50 the beam
                // grows 0.2 units per step.
                if (target_length > Vector2.Distance((body.FixtureList[0].Shape as PolygonShape).Vertices[0],
                    (body.FixtureList[0].Shape as PolygonShape).Vertices[1]))
                {
                    ((body.FixtureList[0].Shape as PolygonShape).Vertices)[1] +=
                        new Vector2(current_bullet_speed * 0.004f, 0);
                    ((body.FixtureList[0].Shape as PolygonShape).Vertices)[2] +=
                        new Vector2(current_bullet_speed * 0.004f, 0);
                    Vector2 temp = body.Position;
                    // Setting the transform to its current values makes the body resynchronise its
                    // fixtures, so the edited vertices take part in collision detection.
                    body.SetTransform(ref temp, body.Rotation);

                    if(target_length <= Vector2.Distance((body.FixtureList[0].Shape as PolygonShape).Vertices[0],
                        (body.FixtureList[0].Shape as PolygonShape).Vertices[1]))
                    {
                        // The push happens only on the step where the target length is reached;
                        // after that the outer check fails every step, so it is never repeated.
                        body.ApplyForce(Vector2.Multiply(direction, current_bullet_speed * body.Mass * 12));
                    }                 
                }

                 //Extend the drawn column off the particle. This way the particles definitely come out of the edge.
                //Rotation fix requires ToDegrees
                Vector2 second_pos = uber_Misc.RotateAboutOrigin(body.Position + ((body.FixtureList[0].Shape as PolygonShape).Vertices)[1], 
                    body.Position, MathHelper.ToDegrees(body.Rotation));
                // These are the two far corners in world space; their midpoint is where trail
                // particles and lights are placed.
                Vector2 third_pos = uber_Misc.RotateAboutOrigin(body.Position + ((body.FixtureList[0].Shape as PolygonShape).Vertices)[2],
                    body.Position, MathHelper.ToDegrees(body.Rotation));

                if (!screen_source.current_room.InsideRoomBounds(second_pos) && 
                    !screen_source.current_room.InsideRoomBounds(third_pos))
                {
                    // Returning right after dying means a dead beam spawns no particles or lights.
                    Die(true);
                    return;
                }

                foreach (LineEmitter l in screen_source.GetPEMEmitter(spell_source.particle_trail2))
                {
                    // The emitters belong to the spell and are shared, so each beam's update
                    // overwrites their angle and length. The line is set perpendicular to the beam
                    // and is 16 units long at base size, 32 at twice base size.
                    l.Angle = body.Rotation + ((float)(Math.PI / 2));
                    l.Length = 16 * current_bullet_size / bullet_data.base_bullet_size;
                }
                screen_source.TriggerPEMParticle(spell_source.particle_trail2,
                    ConvertUnits.ToDisplayUnits((second_pos + third_pos) / 2));

                #region Lighting
                // A gap of 0.025 s between lights caps creation at 40 lights per second per beam.
                if (!uber_Misc.has_time_expired(0.025f, last_light_time, time))
                { return; }
                last_light_time = time.gameTime;
                Light2D light = new Light2D(screen_source.ScreenManager.Krypton)
                {
                    Texture = screen_source.mLightTexture,
                    Color = Color.Orange.ApplyAlpha(128),
                    Intensity = 1.3f,
                    ShadowType = ShadowType.Illuminated,
                    Range = 85
                };
                light.Position = ConvertUnits.ToDisplayUnits((second_pos + third_pos) / 2);
                light.expire_period = 2;
                light.Activate();
                light.Expire();
                screen_source.ScreenManager.Krypton.Lights.Add(light);
                #endregion
            }
        }
    }
}
