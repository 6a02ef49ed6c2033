/*
 * A small elemental enemy that flies at a target and pushes it. When it touches a body in
 * collision category Cat2, it shoves that actor away from itself and dies, and it also dies on
 * contact with walls. It has two behaviors: "Straight", whose arrival callback picks a new heading
 * aimed roughly at the target, and "Flaming", which SetFlaming switches to. Flaming tracks the
 * target and makes the enemy faster, with a red-orange light. Update emits a trail particle ten
 * times a second, chosen by the flaming flag.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Framework;
using static Runers.Utilities.Enums;
 
namespace Runers.Objects
{
    internal class Enemy_Pushmon : Enemy
    {
        /// <summary>
        /// Sets zero XP, turns off soul absorption and adds a white light with range 15, which
        /// SetFlaming later changes.
        /// </summary>
        public Enemy_Pushmon(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryPushmonName;

            unique_object_id = 149;

            base_move_speed = 13;
            base_hp = 3.5f;
            base_density = 100;

            body_size = 0.3f;
            xp = 0f;

            soul_absorption_enabled = false;

            entity_type = EntityType.Elemental;

            // lights
            LoadLight(this.screen_source,
                              this.screen_source.mLightTexture,
                              15,
                              Color.White,
                              5,
                              1.0f,
                              Krypton.Lights.ShadowType.Illuminated,
                              true,
                              true);
        }

        /// <summary>
        /// Indices returned by bm.AddBehavior; they are valid only after LoadBehaviors has created
        /// the BehaviorManager.
        /// </summary>
        private int behavior_Straight;
        private int behavior_Flaming;

        public override void LoadContent()
        {
            base.LoadContent();            

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_exist = screen_source.RegisterPEMParticle("particles/enemies/airboss1/pushmon");
            particle_exist_flaming = screen_source.RegisterPEMParticle("particles/enemies/airboss1/pushmon_flame");
            particle_flaming = screen_source.RegisterPEMParticle("particles/enemies/airboss1/pushmon_flame_trigger");
            particle_hurt = screen_source.RegisterPEMParticle("particles/enemy_xml/gas_cloud_hurt");

            // Routes this enemy's hit handling to OnHitUnique, which plays the hurt particle.
            on_hit_unique_function = OnHitUnique;

            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            this.bm = new BehaviorManager();

            behavior_Straight = bm.AddBehavior();
            behavior_Flaming = bm.AddBehavior();

            bm.behaviors[behavior_Straight].title = "Straight";
            bm.behaviors[behavior_Straight].zig_degrees = 0;
            bm.behaviors[behavior_Straight].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_Straight].moves_regarding_target = false;
            // Only Straight has an arrival callback: each time it arrives, PushmonGO picks the
            // next heading.
            bm.behaviors[behavior_Straight].arriving_callback = PushmonGO;

            bm.behaviors[behavior_Flaming].title = "Flaming";
            bm.behaviors[behavior_Flaming].zig_degrees = 0;
            bm.behaviors[behavior_Flaming].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_Flaming].moves_regarding_target = true;
            // Flaming moves relative to its target and rechecks its direction every 0.1 seconds.
            bm.behaviors[behavior_Flaming].direction_check_cooldown = 0.1f;//1/10 of a second
        }

        /// <summary>
        /// Takes the angle in radians from this body to the target and adds a random offset between
        /// -0.6 and 0.6 (about ±34°). For a target directly to the right, the angle is 0 and the
        /// heading falls between -0.6 and 0.6. With no target or no body, the old heading is kept.
        /// </summary>
        private void PushmonGO(Behavior b)
        {
            if (b.target != null && b.target.body != null)
            {
                b.new_direction_is_specific_direction = UberLibrary.uber_Misc.GetRadiansFromVector(UberLibrary.uber_Misc.GetVectorToVector(this.body.Position, b.target.body.Position)) + Globals.RandomFloatBetween(-0.6f, 0.6f);
            }
        }

        /// <summary>
        /// Handles contacts: it pushes a Cat2 actor and dies, or dies on a wall. It returns false
        /// in every case.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (b.Body.CollisionCategories == Category.Cat2)
            {
                // hit actor
                Hittable actor = b.Body.UserData as Hittable;
                if (actor != null && actor.body != null && this.body != null)
                {
                    // The force points along the vector from this enemy to the actor, so the actor
                    // is pushed straight away from it with strength 1800.
                    actor.ApplyForce(uber_Misc.GetVectorToVector(this.body.Position, actor.body.Position), 1800);

                    Die();
                }
            }

            // walls
            if (CollisionEventWallsOnly(a, b, c))
            {
                Die();
            }

            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Throttles the trail particles to one per 0.1 seconds of game time, and only while a
            // body exists.
            if (body != null && UberLibrary.uber_Misc.has_time_expired(0.1f, last_particle_time, time)) // 10 / second
            {
                last_particle_time = time.gameTime;

                if(this.flaming)
                    screen_source.TriggerPEMParticle(particle_exist_flaming, this.MyPositionInPixels); // <- fire movement
                else
                    screen_source.TriggerPEMParticle(particle_exist, this.MyPositionInPixels); // <- dark magic movement
            }
        }

        private void OnHitUnique()
        {
            screen_source.TriggerPEMParticle(particle_hurt, this.MyPositionInPixels);
        }
        
        private int particle_exist;
        private int particle_exist_flaming;
        private int particle_hurt;
        private int particle_flaming;
        private TimeSpan last_particle_time = TimeSpan.Zero;

        public bool flaming = false;

        /// <summary>
        /// Adds 15 to base_move_speed on every call, so 13 becomes 28, and a second call would make
        /// it 43.
        /// </summary>
        public void SetFlaming()
        {
            this.flaming = true;
            bm.SetBehavior(behavior_Flaming);
            screen_source.TriggerPEMParticle(particle_flaming, this.MyPositionInPixels);
            base_move_speed += 15f;

            // The light may be absent, so its range and colour change only if it was created.
            if (light != null)
            {
                light.Range = 18;
                light.Color = Color.OrangeRed;
            }
            
        }
    }
}
