/*
 * Defines a small whirlwind enemy that drags nearby players around it. A spin direction chosen at
 * random in the constructor selects both the particle look and the sign of the push. Every 0.2
 * seconds, Update collects the players within radius. On every frame it pushes each collected
 * player along a direction turned about 67 degrees from the line between them, with force falling
 * from 30 at the centre to 15 at the edge. A wander behavior moves it between random room points.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Tornadoite : Enemy
    {
        /// <summary>
        /// Players collected at the last 0.2-second refresh; between refreshes the same entries are
        /// pushed every frame, even if they move away.
        /// </summary>
        List<Updatable> contacts;

        int particle_exist;
        int particle_hurt;

        int behavior_Wander;

        /// <summary>
        /// Push strength at zero distance; it falls linearly to half this value at radius.
        /// </summary>
        float force = 30f;
        float radius = 6f;

        /// <summary>
        /// Spin direction; true gives a negative rotation angle in Update and the cw particle.
        /// </summary>
        bool cw = true;

        TimeSpan last_list_update = TimeSpan.Zero;

        public Enemy_Tornadoite(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryTornadoiteName;
            unique_object_id = 147;
            base_move_speed = 10f;
            base_hp = 16f;
            base_density = 100f;
            body_size = 0.8f;
            entity_type = Enums.EntityType.Elemental;

            contacts = new List<Updatable>();

            // Picked once here from Globals.RandomInt(2) and fixed for this enemy's lifetime.
            cw = Globals.RandomInt(2) == 0;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // Reuses the idle and hurt cells of the boss sheet, drawn at half the boss's 0.8
            // scale.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss1/nimbirrus", 80, 80, 2, 2,
              new Point[] { 
                new Point(0,0)
            });

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss1/nimbirrus", 80, 80, 2, 2,
              new Point[] { 
                new Point(1,0)
              });

            utm.SetStandardAnimation(texture_down);
            utm.SetScaleAll((float)0.4f);
            utm.SetOpacity((float)0.5f);

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // The cw or ccw emitter is chosen here once, so cw must already be set before
            // LoadContent runs, as the constructor does.
            if (cw)
            {
                particle_exist = screen_source.RegisterPEMParticle("particles/enemies/airboss1/tornadoite_cw");
            }
            else
            {
                particle_exist = screen_source.RegisterPEMParticle("particles/enemies/airboss1/tornadoite_ccw");
            }

            particle_hurt = screen_source.RegisterPEMParticle("particles/enemy_xml/gas_cloud_hurt");

            CreateStandardBody();

            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            on_hit_texture_function = OnHitTextureFunction1D;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            //Behaviors
            behavior_Wander = bm.AddBehavior();

            // The same self-looping wander as the boss, without any spell cast on start.
            bm.behaviors[behavior_Wander].moves_regarding_target = false;
            bm.behaviors[behavior_Wander].move_to_point_distance_to_trigger = 0.5f;
            bm.behaviors[behavior_Wander].move_to_point_reached_next_behavior = behavior_Wander;
            bm.behaviors[behavior_Wander].arriving_callback = Arrived;
        }

        void Arrived(Behavior b)
        {
            b.move_to_point = screen_source.current_room.RandomPointInRoom((float)1f);
        }

        /// <summary>
        /// Returns false for every contact; the pull is applied by distance in Update.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle_exist, MyPositionInPixels);


                if (uber_Misc.has_time_expired((float)0.2f,
                    last_list_update, time))
                {
                    last_list_update = time.gameTime;

                    // Clearing before refilling drops players who left the radius or lost their
                    // body since the last refresh.
                    contacts.Clear();
                    // Only players with a body within radius 6 are gathered.
                    contacts.AddRange(screen_source.current_room.GetAllObjects(
                        new UpdatableType[] { UpdatableType.Player }).FindAll(
                        (Updatable u) =>
                        {
                            return u.body != null && Vector2.Distance(u.body.Position, body.Position) < radius;
                        }));
                }


                foreach(Updatable u in contacts)
                {
                    // The body is checked again because a collected player may lose it before the
                    // next refresh.
                    if (u.body != null)
                    {
                        float dist = Vector2.Distance(body.Position, u.body.Position);
                        // MathHelper.Lerp does not clamp. At dist 3 the push is 22.5 and at 6 it
                        // is 15, while a player who drifted to 7.2 before the next refresh gets
                        // 12.
                        float move = MathHelper.Lerp(force, force / 2, dist / radius);

                        // The direction comes from the line between player and tornado and is
                        // rotated by 1.1707964 radians (about 67 degrees), negated when cw, which
                        // gives the push a sideways component.
                        Vector2 new_vector = uber_Misc.GetVectorToVector(u.body.Position, body.Position);
                        uber_Misc.RotateVector(ref new_vector, (cw ? -1 : 1) * 1.1707964f);

                        u.ApplyForce(new_vector, move);
                    }
                }
            }
        }
    }
}
