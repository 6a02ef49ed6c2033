/*
 * A homing lightning bullet. On creation it picks the nearest victim within 100 and removes itself
 * if there is none. Each update it steers toward that target with a force that switches between
 * strong and weak every 1.2 s and is capped at the current bullet speed. Physics contacts are
 * ignored. Instead, every 0.25 s a ray is cast from the last checkpoint to the current position
 * and a lightning beam is drawn along it. A hit applies the collision effect, kills the bullet and
 * draws a burst at the impact point.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Metal_Shocker_Bullet : Bullet
    {
        /// <summary>
        /// Filled by reference by uber_Misc.RayCast; a non-null fixture after the cast means the
        /// ray hit something.
        /// </summary>
        FarseerPhysics.Dynamics.Fixture target_fixture;
        Vector2 target_point;
        Updatable target;

        /// <summary>
        /// Switched every 1.2 s to pick the strong or weak homing multiplier.
        /// </summary>
        bool homing_increased = false;
        float homing_force = 1.0f;

        float speed_multiplier = 1.0f;
        
        TimeSpan homing_increase_time = TimeSpan.Zero;

        TimeSpan last_trigger_time = TimeSpan.Zero;
        /// <summary>
        /// Start of the next ray segment. It advances only when a ray misses, so the next cast also
        /// covers the stretch that was just tested.
        /// </summary>
        Vector2 last_trigger_position = Vector2.Zero;

        public Spell_Metal_Shocker_Bullet(Spell source, Vector2 origin, int unique_id_override, SpellCastData cast_data) : base(399, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat11);

            body.Position = origin;
            last_trigger_position = origin;

            target = screen_source.current_room.FindNearestUpdatable(body.Position, 100f, GetPotentialEntityVictimTypes());

            // Returning early skips the direction, sound and homing setup; the bullet is already
            // flagged for removal.
            if(target == null)
            {
                CleanBody();
                remove_me = true;
                return;
            }

            direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            //Set homing strength
            homing_force = 0.09f;

            //set initial speed multiplier to spell cast data (to scale damage)
            speed_multiplier = spell_cast_data.bullet_speed;

            //start homing increase timer
            homing_increase_time = screen_source.time.gameTime;

            use_particle_trail = false;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            //Let collisions be handled by ray cast behind the scenes
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if(body != null)
                body.Rotation = uber_Misc.GetRadiansFromVector(direction);

            if (!remove_me)
            {
                // With homing_force 0.09 the push is 0.108 times current_bullet_speed while strong
                // (0.09 * 1.2) and 0.018 times it while weak (0.09 * 0.2). At speed 10 that is
                // 1.08 against 0.18.
                if (uber_Misc.has_time_expired(1.2f, homing_increase_time, time))
                {
                    homing_increased = !homing_increased;
                    homing_increase_time = time.gameTime;
                }

                if (target != null && target.body != null)
                {
                    //Move towards target
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position, target.body.Position), current_bullet_speed * homing_force * (homing_increased ? 1.2f : 0.2f));
                    // Capping after each push stops repeated homing force from speeding the bullet
                    // beyond current_bullet_speed.
                    EnforceMaxSpeed(current_bullet_speed);
                }
                else
                    Die(true);
            }

            // The position check skips zero-length casts when the bullet has not moved since the
            // last checkpoint.
            if (body != null && uber_Misc.has_time_expired(0.25f, last_trigger_time, time) && last_trigger_position != body.Position)
            {
                last_trigger_time = time.gameTime;
                uber_Misc.RayCast(last_trigger_position, body.Position, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);
                
                LightningDrawer ld = new LightningDrawer(screen_source);
                // Two beams are layered along the checked segment: yellow with last argument 20
                // and AntiqueWhite with 10.
                ld.AddBeam(last_trigger_position, target_point, 10f, 2.0f, 1, Color.Yellow, 255, 20);
                ld.AddBeam(last_trigger_position, target_point, 10f, 2.0f, 1, Color.AntiqueWhite, 255, 10);
                screen_source.objects.Add(ld);

                if (target_fixture != null)
                {
                    // The hit is applied before Die, and the burst is drawn at the ray's impact
                    // point, not at the bullet's position.
                    RayCollisionEvent(target_fixture, target_point);
                    Die(true);
                    MakeDeathLightning(target_point);
                }
                else
                    last_trigger_position = body.Position;
            }
        }

        /// <summary>
        /// Draws six short beams from origin to random points on a circle of radius 0.6, cycling
        /// yellow, lime and AntiqueWhite.
        /// </summary>
        void MakeDeathLightning(Vector2 origin)
        {
            LightningDrawer ld = new LightningDrawer(screen_source, true, true);
            ld.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5f, 5.0f, 1, Color.Yellow, 255);
            ld.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5f, 5.0f, 1, Color.Lime, 255);
            ld.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5f, 5.0f, 1, Color.AntiqueWhite, 255);
            ld.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5f, 5.0f, 1, Color.Yellow, 255);
            ld.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5f, 5.0f, 1, Color.AntiqueWhite, 255);
            ld.AddBeam(origin, uber_Misc.RandomPointOnCircle(origin, 0.6f), 5f, 5.0f, 1, Color.Lime, 255);
            screen_source.objects.Add(ld);
        }
    }
}
