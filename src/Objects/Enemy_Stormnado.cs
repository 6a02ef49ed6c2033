/*
 * A heavy tornado enemy that roams between random room points and pulls nearby bodies toward
 * itself. Every .2, as judged by has_time_expired, it rebuilds the list of room objects whose
 * bodies lie within radius. On every update it pushes each listed body toward its center. Its spin
 * direction is drawn once at construction and only chooses which particle loop it shows.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Krypton.Lights;

using UberLibrary;

using Runers;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Framework;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;

using FarseerPhysics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects
{
    class Enemy_Stormnado : Enemy
    {
        /// <summary>
        /// Rebuilt only every .2, so between refreshes it can still hold objects that have moved
        /// beyond radius.
        /// </summary>
        List<Updatable> contacts;
        float force = 30;
        float radius = 6;
        int particle_exist;
        int particle_hurt;
        TimeSpan last_list_update = TimeSpan.Zero;

        bool cw = true;

        public int behavior_Wander;

        public int spell_SandSpraySwirl;
        public int spell_PressureBlast;

        public Enemy_Stormnado(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryStormnadoName;

            unique_object_id = 163;

            base_move_speed = 10;
            base_hp = 80f;
            base_density = 100f;
            body_size = .8f;
            entity_type = EntityType.Elemental;

            contacts = new List<Updatable>();

            // RandomInt(2) gives 0 or 1, so each spin direction is equally likely. LoadContent
            // reads cw, so it must be set here first.
            cw = Globals.RandomInt(2) == 0;

            boss_handler_triggerer = true;

            is_boss = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            if (cw)
                particle_exist = screen_source.RegisterPEMParticle("particles/enemies/airboss1/tornadoite_cw");
            else
                particle_exist = screen_source.RegisterPEMParticle("particles/enemies/airboss1/tornadoite_ccw");

            particle_hurt = screen_source.RegisterPEMParticle("particles/enemy_xml/gas_cloud_hurt");

            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            
            bm.behaviors[behavior_Wander].moves_regarding_target = false;
            bm.behaviors[behavior_Wander].move_to_point_distance_to_trigger = .5f;
            // Reaching the point leads back into Wander itself, and Arrived sets a fresh random
            // point.
            bm.behaviors[behavior_Wander].move_to_point_reached_next_behavior = behavior_Wander;
            bm.behaviors[behavior_Wander].arriving_callback = new BehaviorCallback(Arrived);
        }

        void Arrived(Behavior b)
        {
            b.move_to_point = screen_source.current_room.RandomPointInRoom();
        }

        /// <summary>
        /// Returns false for every contact and does nothing else, so touching the tornado runs no
        /// hit logic here. The pull in Update is its only effect on others.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle_exist, MyPositionInPixels);

                // Refreshes the list only when .2 has passed since last_list_update. Between
                // refreshes the pull uses the cached list.
                if(uber_Misc.has_time_expired(.2f, last_list_update, time))
                {
                    last_list_update = time.gameTime;

                    contacts.Clear();
                    contacts.AddRange(screen_source.current_room.GetAllObjects(default(UpdatableType)).FindAll(
                                (Updatable u) =>
                                {
                                    return u.body != null && Vector2.Distance(u.body.Position, body.Position) < radius;
                                }));
                }


                float distance;
                float suction_force;
                Vector2 direction;
                foreach (Updatable u in contacts)
                {
                    if (u.body != null)
                    {
                        distance = Vector2.Distance(body.Position, u.body.Position);
                        // The pull falls from 30 at the center to 15 at the edge. For example, at
                        // distance 3 the ratio is 3/6 = .5, which gives 22.5. MathHelper.Lerp does
                        // not clamp, so an entry that has drifted to distance 7 gets 30 - 15 × 7/6
                        // = 12.5.
                        suction_force = MathHelper.Lerp(force, force / 2, distance / radius);
                        // The vector points from the other body to the tornado, so the force pulls
                        // inward.
                        direction = u.body.Position.GetVectorToVector(body.Position);

                        u.ApplyForce(direction, suction_force);
                    }
                }
            }
        }
    }
}
