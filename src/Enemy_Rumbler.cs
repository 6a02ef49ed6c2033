/*
 * Runs a bug enemy that cycles between two behaviors, Chase and Burrow, each naming the other as
 * next_behavior. Chase's arriving_callback is Unburrow and Burrow's is Burrow. Each of these halts
 * movement and inserts a surfacing or sinking animation. When that animation completes, its
 * callback flips the whole state at once: sprite and hp bar visibility, collision handler, attack
 * hooks, move speed (10 above ground, 25 underground), collision category and targetability. While
 * the sprite is disabled, Update emits crack particles on every frame and, every 0.2 seconds, dust
 * and a Rumble cast.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.Utilities;

namespace Runers
{
    namespace Objects
    {
        class Enemy_Rumbler : Enemy
        {
            /// <summary>
            /// Particle handles: burrow dust and crack play while underground, and the earthspike
            /// dust plays at each transition.
            /// </summary>
            private int particleBurrow;
            private int particleBurrowCrack;
            private int particleUnburrow;
            private int behavior_Chase;
            private int behavior_Burrow;
            private int spell_0_Spell_Rumble;
            private Vector2 direction = Vector2.One;
            /// <summary>
            /// Game times of the last dust particle and the last Rumble cast in Update; each gates
            /// the next one by 0.2 seconds.
            /// </summary>
            private TimeSpan last_burrow_particle = TimeSpan.Zero;
            private TimeSpan last_rumble_time = TimeSpan.Zero;
            /// <summary>
            /// Stay -1 until LoadContent registers the two transition animations.
            /// </summary>
            private int texture_burrow = -1;
            private int texture_unburrow = -1;

            public Enemy_Rumbler(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
                : base(source, unique_id_override)
            {
                name = GameText.BeastiaryLibraryRumblerName;
                unique_object_id = 99;
                base_move_speed = 15f;
                base_hp = 38;
                base_density = 1f;
                damage = 1f;
                body_size = .9f;
                xp = 8;
                entity_type = Utilities.Enums.EntityType.Bug;
            }

            public override void LoadContent()
            {
                base.LoadContent();
                particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
                particleBurrow = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_dust");
                // Registered at the UnderObjects depth, unlike the other three particles.
                particleBurrowCrack = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack", ScreenSystem.ParticleDepth.UnderObjects);
                particleUnburrow = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");

                // Starts with an empty spells list; the Rumble spell is held by bm instead.
                spells = new System.Collections.Generic.List<Spell>();
                s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/burrower/burrower_hurt");
                s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/burrower/burrower_die");
                s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/burrower/burrower_attack");

                // The idle animation plays row 0's four Points in order. Burrowing plays row 1
                // from column 3 back to 0, and unburrowing plays row 1 from 0 to 3, so one strip
                // serves both transitions.
                texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower_big", 64, 64, 4, 4, new Microsoft.Xna.Framework.Point[]{new Point(0,0), new Point(1,0), new Point(2, 0), new Point(3, 0)});
                utm.SetSpeed(texture_down, .16f);
                utm.animations[0].animation_loop_behavior = uber_Texture.LoopBahvior.Restart;

                texture_burrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower_big", 64, 64, 4, 4, new Microsoft.Xna.Framework.Point[] { new Point(3, 1), new Point(2, 1), new Point(1, 1), new Point(0, 1)});
                utm.SetSpeed(texture_burrow, .16f);

                texture_unburrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/burrower/burrower_big", 64, 64, 4, 4, new Microsoft.Xna.Framework.Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(3, 1) });
                utm.SetSpeed(texture_unburrow, .16f);
               
                utm.SetStandardAnimation(0);
                utm.SetScaleAll(.9f);

                on_hit_sound_function = OnHitSoundFunction1;
                update_direction_texture_function = UpdateDirectionTextureFunction1D;
                die_sound_function = DieSoundFunction1;
                collision_attack_sound_function = CollisionAttackSoundFunction1;
                collision_attack_funtion = CollisionAttackFunctionStandard;
                CreateStandardBody();

                // The enemy starts above ground, so the melee handler is the one attached at load;
                // the burrow callbacks swap it later.
                body.OnCollision += CollisionEventMelee;
            }

            public override void LoadBehaviors()
            {
                bm = new Utilities.BehaviorManager();
                behavior_Chase = bm.AddBehavior();
                behavior_Burrow = bm.AddBehavior();

                spell_0_Spell_Rumble = bm.AddSpell(new Spells.Spell_Rumble(this, false, -1), 1f, 0f, -1f, -1f);

                bm.spells_defined_per_behavior = true;

                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 20f;
                bm.behaviors[behavior_Chase].look_at_target = false;
                // Chase rechecks direction and target every 0.1 seconds. Its first end time is 1;
                // UnborrowTextureCallback later resets it to a random value from 3 to 5.
                bm.behaviors[behavior_Chase].direction_check_cooldown = .1f;
                bm.behaviors[behavior_Chase].target_check_cooldown = .1f;
                bm.behaviors[behavior_Chase].next_behavior = behavior_Burrow;
                bm.behaviors[behavior_Chase].ends_at_time = 1f;
                bm.behaviors[behavior_Chase].arriving_callback = Unburrow;

                bm.behaviors[behavior_Burrow].title = "Burrow";
                bm.behaviors[behavior_Burrow].look_at_target = false;

                // Burrow re-aims on every step toward the point from CustomDirection, and Cat1 and
                // Cat7 are listed as collision end categories.
                bm.behaviors[behavior_Burrow].find_direction_every_step = true;
                bm.behaviors[behavior_Burrow].direction_check_cooldown = .5f;
                bm.behaviors[behavior_Burrow].target_check_cooldown = .5f;
                bm.behaviors[behavior_Burrow].arriving_callback = Burrow;
                bm.behaviors[behavior_Burrow].collision_end_categories.Add(Category.Cat1);
                bm.behaviors[behavior_Burrow].collision_end_categories.Add(Category.Cat7);
                bm.behaviors[behavior_Burrow].collision_callback = Collided;
                bm.behaviors[behavior_Burrow].move_to_point_override_function = CustomDirection;
                bm.behaviors[behavior_Burrow].next_behavior = behavior_Chase;
                // The first Burrow end time is 10; BurrowTextureCallback replaces it with a random
                // value from 3 to 7 once sinking finishes.
                bm.behaviors[behavior_Burrow].ends_at_time = 10f;
                // Rumble is cast from Update through ShootSpellOverride every 0.2 seconds while
                // burrowed.
                bm.spells[spell_0_Spell_Rumble].spell.base_cooldown_modifier = 0f;
            }

            /// <summary>
            /// Empty override: it adds no champion behaviors and does not call the base version.
            /// </summary>
            public override void LoadChampionBehaviors()
            {
            }

            /// <summary>
            /// ResetDynamics stops the body, and the sprite is re-enabled so the surfacing
            /// animation can show. The behavior stays frozen until UnborrowTextureCallback releases
            /// it.
            /// </summary>
            private void Unburrow(Utilities.Behavior b)
            {
                body.ResetDynamics();
                utm.InsertAnimation(texture_unburrow, UnborrowTextureCallback, 3);
                utm.enabled = true;
                b.can_move = false;
            }

            /// <summary>
            /// Runs when the surfacing animation ends; the random Chase length of 3 to 5 it sets
            /// applies to the Chase behavior just entered.
            /// </summary>
            private void UnborrowTextureCallback()
            {
                bm.behaviors[behavior_Chase].ends_at_time = Globals.RandomIntBetween(3, 5);
                hp_bar_enabled = true;
                screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);
                collision_attack_sound_function = CollisionAttackSoundFunction1;
                collision_attack_funtion = CollisionAttackFunctionStandard;
                // Swaps the walls-only handler for a single melee handler.
                body.OnCollision -= CollisionEventWallsOnly;
                // Removing CollisionEventMelee right before adding it keeps one subscription even
                // if it was already attached, since removing an absent handler does nothing.
                body.OnCollision -= CollisionEventMelee;
                body.OnCollision += CollisionEventMelee;
                base_move_speed = 10f;
                // Undoes the Cat12 override and the untargetable state set in
                // BurrowTextureCallback.
                collision_category_override = Category.All;
                targetable = true;
                bm.GetCurrentBehavior().can_move = true;
            }

            /// <summary>
            /// Freezes the current behavior and plays the sinking animation. It also stores the
            /// first offset for CustomDirection, a random point on a circle of radius 3.8.
            /// </summary>
            private void Burrow(Utilities.Behavior b)
            {
                body.ResetDynamics();
                utm.InsertAnimation(texture_burrow, BurrowTextureCallback, 3);
                bm.GetCurrentBehavior().can_move = false;
                bm.behaviors[behavior_Burrow].user_data = uber_Misc.RandomPointOnCircle(3.8f);
            }

            /// <summary>
            /// Runs when sinking ends. Disabling the sprite is also the flag Update checks to run
            /// the underground effects, and the attack hooks are set to null.
            /// </summary>
            private void BurrowTextureCallback()
            {
                bm.behaviors[behavior_Burrow].ends_at_time = Globals.RandomFloatBetween(3, 7);
                utm.enabled = false;
                hp_bar_enabled = false;
                screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);
                collision_attack_sound_function = null;
                collision_attack_funtion = null;
                // The melee handler is swapped for a single walls-only handler.
                body.OnCollision -= CollisionEventMelee;
                body.OnCollision -= CollisionEventWallsOnly;
                body.OnCollision += CollisionEventWallsOnly;
                // Underground speed is 25, against 10 above ground. Cat12 and targetable false
                // stay in force until UnborrowTextureCallback restores Category.All and
                // targetability.
                base_move_speed = 25f;
                collision_category_override = Category.Cat12;
                targetable = false;
                bm.GetCurrentBehavior().can_move = true;
            }

            /// <summary>
            /// Returns the target's position plus the stored offset: a target at (10, 4) with
            /// offset (0, -3.8) gives (10, 0.2). With no target or target body it returns its own
            /// position, so it holds still.
            /// </summary>
            private Vector2 CustomDirection(Utilities.Behavior b)
            {
                if (b.target != null && b.target.body != null)
                {
                    return b.target.body.Position + (Vector2)b.user_data;
                }
                else
                {
                    return body.Position;
                }
            }

            /// <summary>
            /// Picks a new random offset on the same 3.8 circle, so the burrow path changes after a
            /// collision.
            /// </summary>
            private void Collided(Utilities.Behavior b)
            {
                bm.behaviors[behavior_Burrow].user_data = uber_Misc.RandomPointOnCircle(3.8f);
            }

            public override void Update(RunersTime time)
            {
                // The base update runs first; everything after it applies only while burrowed,
                // which is detected by the sprite being disabled.
                base.Update(time);

                if (body != null)
                {
                    if (!utm.enabled)
                    {
                        // Crack particles fire on every update, with no timer.
                        screen_source.TriggerPEMParticle(particleBurrowCrack, MyPositionInPixels, visual_scale);
                        // Each timer fires once 0.2 seconds have passed since its stored time and
                        // then stores the current time; a cast at 5.0 s allows the next at 5.2 s.
                        if (uber_Misc.has_time_expired(.2f, last_burrow_particle, time))
                        {
                            last_burrow_particle = time.gameTime;
                            screen_source.TriggerPEMParticle(particleBurrow, MyPositionInPixels, visual_scale);
                        }
                        if (uber_Misc.has_time_expired(.2f, last_rumble_time, time))
                        {
                            last_rumble_time = time.gameTime;
                            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_0_Spell_Rumble);
                        }
                    }
                }
            }
            public override void InitDropTable()
            {
                // Cleared first so a repeat call does not stack entries; champions get four more
                // entries on top of the three base ones.
                ClearDropTable();
                drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(7, DropTable.DropHealthpack);

                if (is_champion)
                {
                    drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                    drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                    drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                    drop_table.AddEntry(5, DropTable.DropHealthpack);
                }
            }
        }
    }
}
