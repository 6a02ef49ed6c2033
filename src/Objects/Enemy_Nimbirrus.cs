/*
 * Defines the wind boss, an enemy that is damaged only when the player touches it. A single wander
 * behavior walks it between random room points and casts the Flow spell when that behavior starts.
 * Every 0.2 seconds, Update checks whether the local player's body lies within body_size of the
 * boss. On a touch it hurts the boss, flashes a hurt frame and adds strength to that Flow spell.
 * LoadBehaviors must have run before any touch, because Update reaches the Flow spell through the
 * slot index it stores.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Framework;
using Runers.Utilities;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

namespace Runers.Objects
{
    class Enemy_Nimbirrus : Enemy
    {
        /// <summary>
        /// Handles returned by RegisterPEMParticle in LoadContent.
        /// </summary>
        int particle_exist;
        int particle_hurt;
        /// <summary>
        /// Index of the Flow spell in bm.spells, set in LoadBehaviors and used by Update to add
        /// strength on each touch.
        /// </summary>
        int spell_Flow;

        /// <summary>
        /// Slot indices of the two other registered spells, kept public so code outside this class
        /// can refer to them.
        /// </summary>
        public int spell_Powerbolts;
        public int spell_PoisonCloud;

        /// <summary>
        /// Scale passed with every trigger of the cloud and hurt particles, separate from the 0.8
        /// sprite scale.
        /// </summary>
        float scale = 4f;

        int behavior_Wander;

        /// <summary>
        /// Animation handles for the charge and fire frames; they stay -1 until LoadContent
        /// registers them.
        /// </summary>
        public int animation_charge = -1;
        public int animation_fire = -1;

        /// <summary>
        /// Game time of the last proximity check, so the touch test runs behind a 0.2-second gate
        /// instead of every frame.
        /// </summary>
        TimeSpan last_list_update = TimeSpan.Zero;

        public Enemy_Nimbirrus(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryAirBoss1Name;
            unique_object_id = 148;
            base_move_speed = 10f;
            // At 2.8 taken per touch check, 500 hit points last about 179 checks, roughly 36
            // seconds of contact at one check per 0.2 seconds.
            base_hp = 500f;
            base_density = 100f;
            body_size = 1.2f;

            entity_type = Enums.EntityType.Boss;
            is_boss = true;

            targetable = false;
            boss_handler_triggerer = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // All four animations are single frames taken from one 2 by 2 grid of 80 by 80 cells:
            // (0,0) idle, (1,0) hurt, (0,1) charge, (1,1) fire.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss1/nimbirrus", 80, 80, 2, 2,
              new Point[] { 
                    new Point(0,0)
                });

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss1/nimbirrus", 80, 80, 2, 2,
                  new Point[] { 
                    new Point(1,0)
                  });

            animation_charge = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss1/nimbirrus", 80, 80, 2, 2,
                  new Point[] { 
                    new Point(0,1)
                  });

            animation_fire = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/airboss1/nimbirrus", 80, 80, 2, 2,
                  new Point[] { 
                    new Point(1,1)
                  });

            utm.SetStandardAnimation(texture_down);
            // Every animation is drawn at 0.8 scale and 0.5 opacity.
            utm.SetScaleAll((float)0.8f);
            utm.SetOpacity((float)0.5f);

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // The body cloud emitter draws beneath other objects; the die and hurt emitters are
            // registered without a depth argument.
            particle_exist = screen_source.RegisterPEMParticle("particles/enemy_xml/nimbirrus_cloud", ParticleDepth.UnderObjects);
            particle_hurt = screen_source.RegisterPEMParticle("particles/enemies/airboss1/boss_cloud_hurt");

            // The body is created after textures and particles are registered; the collision
            // override and the 1D direction function are set once the body exists.
            CreateStandardBody();

            collision_category_override = Category.None;
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
        }

        public override void LoadBehaviors()
        {
            // A fresh manager on each load; the behavior and spell indices below are positions in
            // its lists.
            bm = new BehaviorManager();

            //Behaviors
            behavior_Wander = bm.AddBehavior();

            spell_Flow = bm.AddSpell(new Spell_AirBoss1_Flow(this, false, -1));
            spell_Powerbolts = bm.AddSpell(new Spell_AirBoss1_Powerbolt(this, false, -1));
            spell_PoisonCloud = bm.AddSpell(new Spell_AirBoss1_PoisonCloud(this, false, -1));

            // Wander never shoots on its own and ignores the target. It walks to a point, and once
            // within 0.5 units it restarts itself, with Arrived choosing the next point.
            bm.behaviors[behavior_Wander].can_shoot = false;
            bm.behaviors[behavior_Wander].moves_regarding_target = false;
            bm.behaviors[behavior_Wander].move_to_point_distance_to_trigger = 0.5f;
            bm.behaviors[behavior_Wander].move_to_point_reached_next_behavior = behavior_Wander;
            bm.behaviors[behavior_Wander].arriving_callback = Arrived;
            bm.behaviors[behavior_Wander].init_callback = CallbackInit;
        }

        /// <summary>
        /// Forces a Flow cast when the wander behavior initialises. Flow's Shoot toggles its active
        /// state, so each such cast switches the stream on or off.
        /// </summary>
        void CallbackInit(Behavior b)
        {
            bm.ShootSpellOverride(bm.behaviors[behavior_Wander], spell_Flow);
        }

        void Arrived(Behavior b)
        {
            // Picks the next destination with RandomPointInRoom(1f) each time the 0.5-unit trigger
            // distance is reached.
            b.move_to_point = screen_source.current_room.RandomPointInRoom((float)1f);
        }

        /// <summary>
        /// Returns false for every contact; touches are found by distance in Update instead.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            return false;
        }

        public override void Draw(RunersTime time)
        {
            // After the base draw, draws the sprite again in its own sprite batch, using the
            // camera's view transform and centred on the body position; this is skipped once the
            // body is gone.
            base.Draw(time);

            if (body != null)
            {
                screen_source.ScreenManager.SpriteBatch.Begin
                        (SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View));

                utm.Draw(screen_source.ScreenManager.SpriteBatch, body.Position,
                  null, Color.White, 0f, SpriteEffects.None, 0f, 1f);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            if (body != null)
            {
                // Cloud particles are emitted every frame while the body exists, at four times
                // scale.
                screen_source.TriggerPEMParticle(particle_exist, MyPositionInPixels, scale);

                // The player check below runs only when has_time_expired passes for 0.2 seconds
                // since last_list_update.
                if (uber_Misc.has_time_expired((float)0.2f,
                    last_list_update, time))
                {
                    last_list_update = time.gameTime;
                    // A touch means the local player's body centre lies closer than body_size (1.2
                    // units) to the boss centre; the null checks cover a missing player and a
                    // player without a body.
                    if (RoomController.MyPlayer() != null
                            && RoomController.MyPlayer().body != null
                            &&
                            Vector2.Distance(RoomController.MyPlayer().body.Position, body.Position)
                                < body_size)
                    {
                        // On a touch the boss damages itself, emits a hurt burst, adds 1.3 to
                        // Flow's strength and shows the hurt frame for 0.2 seconds.
                        RemoveHealth(2.8f, 
                            Hittable.RemoveHealthType.Touch);
                        screen_source.TriggerPEMParticle(particle_hurt, MyPositionInPixels, scale);

                        (bm.spells[spell_Flow].spell as Spell_AirBoss1_Flow).AddStrength();

                        utm.InsertAnimationTimed(texture_hurt_down, 0.2f, screen_source.time.gameTime, null, 1);
                    }
                }
            }
        }
    }
}
