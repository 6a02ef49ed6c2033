/*
 * Runs a boss enemy in three phases. The constructor and LoadContent set its stats, sprite
 * animations, sounds and physics body. LoadBehaviors, LoadBehaviorsPhaseTwo and
 * LoadBehaviorsPhaseThree each replace bm with a new BehaviorManager and refill the behavior and
 * spell index fields against it. Phase two repeats a loop: walk to a start point, pick one of four
 * mazes at random, raise its rock walls, follow a fixed path, then detonate and tear the walls
 * down. Animation callbacks, Script timers and behavior callbacks move it between steps, and
 * maze_spawn_script links wall creation in MakeRockWalls to teardown in DestroyRockMaze.
 */
#region

using System;
using System.Collections.Generic;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using ProjectMercury.Emitters;
using ProjectMercury;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Krypton.Lights;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

#endregion

namespace Runers.Objects {
    /// <summary>
    /// This class supplies stats, assets, three phase setups and the callbacks those setups name.
    /// Fields such as bm, utm, body and screen_source are inherited from Enemy and are not declared
    /// here.
    /// </summary>
    internal class Enemy_Guardian : Enemy {
        /// <summary>
        /// Runs before LoadContent, so every stat set here is already in place when LoadContent
        /// builds the body and registers animations at its end.
        /// </summary>
        public Enemy_Guardian(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
            name = "Pebble Peter";
            unique_object_id = 90;

            // base_move_speed is set again to the same 20 in LoadBehaviorsPhaseThree, so a change
            // here should be matched there.
            base_move_speed = 20f;
            base_hp = 1350;
            base_density = 1f;
            body_size = .8f;
            

            override_on_hit_max_hp = 30f;

            boss_handler_triggerer = true;
            is_boss = true;
        }

        /// <summary>
        /// These hold ids returned by the register calls in LoadContent. They stay -1 until
        /// LoadContent has run, so no phase callback that inserts one of these animations or
        /// triggers the particle may run earlier.
        /// </summary>
        private int particle_stone_place = -1;
        private int mass_earth_spike_anim_charge = -1;
        private int anim_maze_spawning = -1;
        private int anim_ground_pound_earth_spike = -1;

        /// <summary>
        /// Calls the base first, then registers this enemy's particles, sounds and animations. It
        /// then points the inherited hook delegates at the four-direction helpers and finally
        /// creates the body.
        /// </summary>
        public override void LoadContent() {
            base.LoadContent();

            // particle_die is an inherited slot. Only particle_stone_place is kept in this class,
            // for the puff that MakeRockWalls triggers as each rock appears.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_stone_place = screen_source.RegisterPEMParticle("particles/enemies/earthboss3/stone_place");

            // Fills the three inherited death-sound slots and their volume; the hit sounds below
            // follow the same pattern.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;
            
            // Every animation in this method reads the same sprite sheet with the same layout
            // arguments and origin (14, 32); they differ only in the Point frame list and the
            // timing calls after them. The four walking animations use three frames each and loop
            // with Reverse behavior, and all four share a speed of .13.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                                                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                 new[] {new Point(0, 5), new Point(1, 5), new Point(2, 5)});
            utm.SetSpeed(texture_left, .13f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0,
                                               5, 4, new Vector2(14, 32),
                                               new[] {new Point(0, 7), new Point(1, 7), new Point(2, 7)});
            utm.SetSpeed(texture_up, .13f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                                                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                 new[] {new Point(0, 4), new Point(1, 4), new Point(2, 4)});
            utm.SetSpeed(texture_down, .13f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                                                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                                                 new[] {new Point(0, 6), new Point(1, 6), new Point(2, 6)});
            utm.SetSpeed(texture_right, .13f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // The hurt poses are single-frame animations held with SetPause 10. The cast poses
            // below use the same scheme with SetPause 20.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48,
                                                      0, 5, 4, new Vector2(14, 32), new[] {new Point(1, 8)});
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48,
                                                    0, 5, 4, new Vector2(14, 32), new[] {new Point(3, 8)});
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0,
                                                      48, 0, 5, 4, new Vector2(14, 32), new[] {new Point(0, 8)});
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0,
                                                       48, 0, 5, 4, new Vector2(14, 32), new[] {new Point(2, 8)});
            utm.SetPause(texture_hurt_right, 10);

            // The four cast frames are (3,9) up, (2,9) right, (0,9) down and (1,9) left. The long
            // animations further down are built from this mapping.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48, 0,
                                                    5, 4, new Vector2(14, 32), new[] {new Point(3, 9)});
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48,
                                                    0, 5, 4, new Vector2(14, 32), new[] {new Point(2, 9)});
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48,
                                                    0, 5, 4, new Vector2(14, 32), new[] {new Point(0, 9)});
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48,
                                                    0, 5, 4, new Vector2(14, 32), new[] {new Point(1, 9)});
            utm.SetPause(texture_cast_left, 20);

            // casting_attention_duration is an inherited setting; .7 is this enemy's value for it.
            casting_attention_duration = .7f;

            // The charge animation plays the four cast frames three times in the order up, right,
            // down, left: 12 frames in all, so the boss turns clockwise three times.
            // MassEarthSpikeStart inserts it with MassEarthSpikeFinish as its end callback, so the
            // spell goes off only after all 12 frames.
            mass_earth_spike_anim_charge = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48,
                                                    0, 5, 4, new Vector2(14, 32), new[] {new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9),
                                                        new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9), new Point(3, 9), new Point(2, 9),
                                                        new Point(0, 9), new Point(1, 9), });
            utm.SetSpeed(mass_earth_spike_anim_charge,.2f);

            // Uses the same 12-frame turn as the charge animation at speed 0.18. The four maze
            // creator callbacks insert it with CBMazeCreator as its end callback, and that
            // callback moves the boss from building walls to walking the path.
            anim_maze_spawning = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet", 28, 0, 48,
                                                    0, 5, 4, new Vector2(14, 32), new[] {new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9),
                                                        new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9), new Point(3, 9), new Point(2, 9),
                                                        new Point(0, 9), new Point(1, 9), });
            utm.SetSpeed(anim_maze_spawning, 0.18f);

            // Again the same 12 frames, at speed 0.7. EarthSpikeCast inserts it without an end
            // callback, so it only plays over a phase-two earth spike cast and does not delay the
            // cast.
            anim_ground_pound_earth_spike = utm.RegisterAnimation(screen_source.ScreenManager, @"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                                            28, 0, 48, 0, 5, 4, new Vector2(14, 32), new[] {new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9),
                                            new Point(3, 9), new Point(2, 9), new Point(0, 9), new Point(1, 9), new Point(3, 9), new Point(2, 9),
                                                                                       new Point(0, 9), new Point(1, 9), });
            utm.SetSpeed(anim_ground_pound_earth_spike, 0.7f);

            // Makes the down-facing walk the default animation.
            utm.SetStandardAnimation(texture_down);

            // Scales every animation registered in utm up to this point, including any that
            // base.LoadContent added. An animation registered after this loop would keep its
            // original scale.
            for (int i = 0; i < utm.animations.Count; i++) {
                utm.SetScale(i, 1.4f);
            }

            // Points the inherited hook delegates at the three-sound and four-direction helper
            // variants, which match the three sounds per slot and four facing sets registered
            // above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // The body is created last. Summon reads body.Position, so no phase may cast the
            // summon spell before LoadContent has finished.
            CreateStandardBody();
            
        }

        /// <summary>
        /// Returns false to ignore the contact when the other fixture's body belongs to Cat9, and
        /// passes every other contact to the base handler.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c) {
            // This is an equality test, not a flag test. A body whose categories are Cat9 combined
            // with another category does not match and goes to the base handler.
            if(b.Body.CollisionCategories == Category.Cat9)
                return false;
            return base.CollisionEvent(a, b, c);
        }

        /// <summary>
        /// Indices returned by bm.AddBehavior. Each phase setup builds a new bm and reassigns the
        /// ones it uses, so an index is only meaningful against the manager that was current when
        /// it was stored.
        /// </summary>
        private int behavior_PhaseOneWander;
        private int behavior_CenterSolar;
        private int behavior_GotoMazeStart;
        private int behavior_SelectMaze;
        private int behavior_Maze1Creator;
        private int behavior_Maze1Traverse;
        private int behavior_Maze2Creator;
        private int behavior_Maze2Traverse;
        private int behavior_Maze3Creator;
        private int behavior_Maze3Traverse;
        private int behavior_Maze4Creator;
        private int behavior_Maze4Traverse;
        /// <summary>
        /// Indices returned by bm.AddSpell, named after the spell class registered at that slot.
        /// Slots 6, 7 and 8 hold Spell_Dummy instances; 6 and 7 take their effect from the cast
        /// callbacks attached to them.
        /// </summary>
        private int spell_0_Spell_Guardian_ElectrifiedEarthBall;
        private int spell_1_Spell_Guardian_Earth_Spike;
        private int spell_2_Spell_Guardian_BouncingBoulder;
        private int spell_3_Spell_Guardian_Fusion;
        private int spell_4_Spell_Guardian_Mass_Earth_Spike;
        private int spell_5_Spell_Guardian_MassMaze_Earth_Spike;
        private int spell_6_Spell_Dummy;
        private int spell_7_Spell_Dummy;
        private int spell_8_Spell_Dummy;

        /// <summary>
        /// Phase one setup: a single wandering behavior that may cast four of the eight registered
        /// spells.
        /// </summary>
        public override void LoadBehaviors() {
            // Replacing bm discards any earlier manager together with the state of its behaviors
            // and spells.
            bm = new BehaviorManager();

            behavior_PhaseOneWander = bm.AddBehavior();
            // Spell slots are filled in the same order in every phase, so slots 0 to 2 keep the
            // same spell classes in all three setups. Slots 0 to 5 also match between phases one
            // and two.
            spell_0_Spell_Guardian_ElectrifiedEarthBall = bm.AddSpell(new Spell_Guardian_ElectrifiedEarthBall(this, false, -1));
            spell_1_Spell_Guardian_Earth_Spike = bm.AddSpell(new Spell_Guardian_Earth_Spike(this, false, -1));
            spell_2_Spell_Guardian_BouncingBoulder = bm.AddSpell(new Spell_Guardian_BouncingBoulder(this, false, -1), 0.1f);
            spell_3_Spell_Guardian_Fusion = bm.AddSpell(new Spell_Guardian_Fusion(this, false, -1));
            spell_4_Spell_Guardian_Mass_Earth_Spike = bm.AddSpell(new Spell_Guardian_Mass_Earth_Spike(this, false, -1));
            spell_5_Spell_Guardian_MassMaze_Earth_Spike = bm.AddSpell(new Spell_Guardian_MassMaze_Earth_Spike(this, false, -1));
            // The cast callback is what gives this dummy spell its effect: casting slot 6 runs
            // Summon and casting slot 7 runs MassEarthSpikeStart. The SetCooldown calls right
            // after give them 5 and 7 seconds in this phase.
            spell_6_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, (BehaviorSpellOptions.SpellCastCallback) Summon);
            spell_7_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, (BehaviorSpellOptions.SpellCastCallback) MassEarthSpikeStart);

            (bm.spells[spell_6_Spell_Dummy].spell as Spell_Dummy).SetCooldown(5f);
            (bm.spells[spell_7_Spell_Dummy].spell as Spell_Dummy).SetCooldown(7f);
            
            // In this phase the behavior can cast slots 7, 0, 3 and 6. Slot 4 is not listed but is
            // still fired, by MassEarthSpikeFinish through ShootSpellOverride once the charge
            // animation started by slot 7 ends.
            bm.behaviors[behavior_PhaseOneWander].title = "PhaseOneWander";
            bm.behaviors[behavior_PhaseOneWander].can_shoot_spells.Add(spell_7_Spell_Dummy);
            bm.behaviors[behavior_PhaseOneWander].can_shoot_spells.Add(spell_0_Spell_Guardian_ElectrifiedEarthBall);
            bm.behaviors[behavior_PhaseOneWander].can_shoot_spells.Add(spell_3_Spell_Guardian_Fusion);
            bm.behaviors[behavior_PhaseOneWander].can_shoot_spells.Add(spell_6_Spell_Dummy);
            // Turns on zigzag movement for the wander, with zig_degrees setting a 30 degree swing.
            bm.behaviors[behavior_PhaseOneWander].zigs = true;
            bm.behaviors[behavior_PhaseOneWander].zig_degrees = 30f;
        }

        /// <summary>
        /// Phase two setup: a loop that goes GotoMazeStart, then SelectMaze, then a randomly chosen
        /// MazeNCreator, then MazeNTraverse, then back to GotoMazeStart. Ends with FinishInit and
        /// force immunity turned on.
        /// </summary>
        public void LoadBehaviorsPhaseTwo() {
            bm = new BehaviorManager();
            // Only this phase sets spells_defined_per_behavior. The behaviors below carry
            // different can_shoot_spells lists: SelectMaze and the creators list none and the
            // traverse behaviors list slots 1 and 6.
            bm.spells_defined_per_behavior = true;
            // All ten behaviors are added before any spell. The Creator and Traverse pair for each
            // maze sit next to each other, but the code links them only through next_behavior, not
            // through their positions.
            behavior_GotoMazeStart = bm.AddBehavior();

            behavior_SelectMaze = bm.AddBehavior();

            behavior_Maze1Creator = bm.AddBehavior();
            behavior_Maze1Traverse = bm.AddBehavior();
            behavior_Maze2Creator = bm.AddBehavior();
            behavior_Maze2Traverse = bm.AddBehavior();
            behavior_Maze3Creator = bm.AddBehavior();
            behavior_Maze3Traverse = bm.AddBehavior();
            behavior_Maze4Creator = bm.AddBehavior();
            behavior_Maze4Traverse = bm.AddBehavior();

            spell_0_Spell_Guardian_ElectrifiedEarthBall = bm.AddSpell(new Spell_Guardian_ElectrifiedEarthBall(this, false, -1));
            // Only this phase attaches EarthSpikeCast to slot 1, so each earth spike cast during a
            // maze walk also plays the ground-pound animation.
            spell_1_Spell_Guardian_Earth_Spike = bm.AddSpell(new Spell_Guardian_Earth_Spike(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, EarthSpikeCast);
            spell_2_Spell_Guardian_BouncingBoulder = bm.AddSpell(new Spell_Guardian_BouncingBoulder(this, false, -1), 0.1f);
            spell_3_Spell_Guardian_Fusion = bm.AddSpell(new Spell_Guardian_Fusion(this, false, -1));
            spell_4_Spell_Guardian_Mass_Earth_Spike = bm.AddSpell(new Spell_Guardian_Mass_Earth_Spike(this, false, -1));
            spell_5_Spell_Guardian_MassMaze_Earth_Spike = bm.AddSpell(new Spell_Guardian_MassMaze_Earth_Spike(this, false, -1));
            // Summon again sits on slot 6, and the SetCooldown call below gives it 10 seconds here
            // against 5 in phase one.
            spell_6_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, (BehaviorSpellOptions.SpellCastCallback)Summon);
            spell_7_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, (BehaviorSpellOptions.SpellCastCallback)MassEarthSpikeStart);
            spell_8_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1));

            (bm.spells[spell_6_Spell_Dummy].spell as Spell_Dummy).SetCooldown(10f);

            // The loop starts by walking to the maze start point.
            bm.SetBehavior(behavior_GotoMazeStart);
            bm.behaviors[behavior_GotoMazeStart].title = "GotoMazeStart";
            // The arriving callback turns force immunity on while the boss walks to the start. The
            // departing callback turns it off when that behavior is left, which is the moment the
            // point is reached and SelectMaze takes over.
            bm.behaviors[behavior_GotoMazeStart].arriving_callback = GoingToMazeStart;
            bm.behaviors[behavior_GotoMazeStart].departing_callback = GotToMazeStart;
            // The start point is the room center moved by -10 on Y, in the units RoomCenter
            // returns. It is read once here, so a later room change does not move it.
            bm.behaviors[behavior_GotoMazeStart].move_to_point = screen_source.current_room.RoomCenter - new Vector2(0, 10); ;
            // Reaching the point hands control to SelectMaze instead of a plain next_behavior.
            bm.behaviors[behavior_GotoMazeStart].move_to_point_reached_next_behavior = behavior_SelectMaze;
            bm.behaviors[behavior_GotoMazeStart].direction_check_every_step = true;
            
            // SelectMaze ends after 0.1 with movement and casting off, and then picks one of the
            // four creator behaviors at random.
            bm.behaviors[behavior_SelectMaze].title = "SelectMaze";
            bm.behaviors[behavior_SelectMaze].ends_at_time = 0.1f;
            bm.behaviors[behavior_SelectMaze].can_move = false;
            bm.behaviors[behavior_SelectMaze].can_shoot = false;
            bm.behaviors[behavior_SelectMaze].possible_random_behaviors.Add(behavior_Maze1Creator);
            bm.behaviors[behavior_SelectMaze].possible_random_behaviors.Add(behavior_Maze2Creator);
            bm.behaviors[behavior_SelectMaze].possible_random_behaviors.Add(behavior_Maze3Creator);
            bm.behaviors[behavior_SelectMaze].possible_random_behaviors.Add(behavior_Maze4Creator);


            #region Maze1
            // The creator sets no end time. It stays current until the spawning animation inserted
            // by its arriving callback ends and CBMazeCreator asks bm for the next behavior, which
            // next_behavior sets to the matching traverse.
            bm.behaviors[behavior_Maze1Creator].title = "Maze1Creator";
            bm.behaviors[behavior_Maze1Creator].arriving_callback = CBMaze1CreatorStarter;
            bm.behaviors[behavior_Maze1Creator].next_behavior = behavior_Maze1Traverse;
            bm.behaviors[behavior_Maze1Creator].can_move = false;
            bm.behaviors[behavior_Maze1Creator].can_shoot = false;

            // The traverse follows the listed points and may cast only the earth spike and the
            // summon. SetRandomMazeDetonateTime, run on arrival, sets the time at which the maze
            // detonation starts.
            bm.behaviors[behavior_Maze1Traverse].title = "Maze1Traverse";
            bm.behaviors[behavior_Maze1Traverse].arriving_callback = SetRandomMazeDetonateTime;
            bm.behaviors[behavior_Maze1Traverse].travels_on_path = true;
            // All four traverse behaviors use the same 0.5 trigger distance, the same per-step
            // direction check and the same return to GotoMazeStart; only their point lists differ.
            bm.behaviors[behavior_Maze1Traverse].path_distance_to_trigger_point = 0.5f;
            bm.behaviors[behavior_Maze1Traverse].direction_check_every_step = true;
            // After the walk ends, the loop goes back to the start point and then picks a maze
            // again at random, so the same maze can come up twice in a row.
            bm.behaviors[behavior_Maze1Traverse].next_behavior = behavior_GotoMazeStart;
            bm.behaviors[behavior_Maze1Traverse].can_shoot_spells.Add(spell_1_Spell_Guardian_Earth_Spike);
            bm.behaviors[behavior_Maze1Traverse].can_shoot_spells.Add(spell_6_Spell_Dummy);
            // These 44 points are the Maze1 route, listed in the order they are walked.
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(625, 88));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(685, 84));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(736, 116));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(804, 236));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(946, 230));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(1176, 224));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(1157, 272));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(1002, 278));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(934, 414));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(825, 415));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(825, 501));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(955, 504));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(1101, 537));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(952, 567));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(783, 561));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(749, 416));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(585, 413));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(357, 413));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(347, 485));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(465, 501));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(460, 559));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(204, 567));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(177, 500));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(276, 490));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(279, 418));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(189, 381));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(286, 355));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(561, 355));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(555, 272));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(415, 270));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(396, 128));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(288, 124));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(291, 274));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(190, 255));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(204, 76));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(455, 80));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(477, 221));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(619, 229));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(646, 367));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(909, 371));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(927, 277));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(750, 280));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(698, 151));
            bm.behaviors[behavior_Maze1Traverse].travels_on_path_points.Add(new Point(591, 143));

            #endregion

            #region Maze2
            // Same creator scheme as Maze1; CBMaze2CreatorStarter builds this maze's walls.
            bm.behaviors[behavior_Maze2Creator].title = "Maze2Creator";
            bm.behaviors[behavior_Maze2Creator].arriving_callback = CBMaze2CreatorStarter;
            bm.behaviors[behavior_Maze2Creator].next_behavior = behavior_Maze2Traverse;
            bm.behaviors[behavior_Maze2Creator].can_move = false;
            bm.behaviors[behavior_Maze2Creator].can_shoot = false;

            // Same traverse settings as Maze1, with its own route.
            bm.behaviors[behavior_Maze2Traverse].title = "Maze2Traverse";
            bm.behaviors[behavior_Maze2Traverse].arriving_callback = SetRandomMazeDetonateTime;
            bm.behaviors[behavior_Maze2Traverse].travels_on_path = true;
            bm.behaviors[behavior_Maze2Traverse].path_distance_to_trigger_point = 0.5f;
            bm.behaviors[behavior_Maze2Traverse].direction_check_every_step = true;
            bm.behaviors[behavior_Maze2Traverse].next_behavior = behavior_GotoMazeStart;
            bm.behaviors[behavior_Maze2Traverse].can_shoot_spells.Add(spell_1_Spell_Guardian_Earth_Spike);
            bm.behaviors[behavior_Maze2Traverse].can_shoot_spells.Add(spell_6_Spell_Dummy);
            // These 23 points are the Maze2 route, in walking order.
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(647, 162));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(770, 163));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(891, 158));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(933, 319));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(894, 379));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(809, 373));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(736, 276));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(519, 256));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(241, 264));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(228, 374));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(223, 555));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(636, 567));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(622, 505));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(289, 492));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(298, 315));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(386, 311));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(426, 396));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(653, 421));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(964, 417));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(989, 321));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(974, 147));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(908, 91));
            bm.behaviors[behavior_Maze2Traverse].travels_on_path_points.Add(new Point(647, 88));
            #endregion

            #region Maze3
            // Same creator scheme as Maze1; CBMaze3CreatorStarter builds this maze's walls.
            bm.behaviors[behavior_Maze3Creator].title = "Maze3Creator";
            bm.behaviors[behavior_Maze3Creator].arriving_callback = CBMaze3CreatorStarter;
            bm.behaviors[behavior_Maze3Creator].next_behavior = behavior_Maze3Traverse;
            bm.behaviors[behavior_Maze3Creator].can_move = false;
            bm.behaviors[behavior_Maze3Creator].can_shoot = false;

            // Same traverse settings as Maze1, with its own route.
            bm.behaviors[behavior_Maze3Traverse].title = "Maze3Traverse";
            bm.behaviors[behavior_Maze3Traverse].arriving_callback = SetRandomMazeDetonateTime;
            bm.behaviors[behavior_Maze3Traverse].travels_on_path = true;
            bm.behaviors[behavior_Maze3Traverse].path_distance_to_trigger_point = 0.5f;
            bm.behaviors[behavior_Maze3Traverse].direction_check_every_step = true;
            bm.behaviors[behavior_Maze3Traverse].next_behavior = behavior_GotoMazeStart;
            bm.behaviors[behavior_Maze3Traverse].can_shoot_spells.Add(spell_1_Spell_Guardian_Earth_Spike);
            bm.behaviors[behavior_Maze3Traverse].can_shoot_spells.Add(spell_6_Spell_Dummy);
            // These 39 points are the Maze3 route, in walking order.
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(629, 92));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(579, 95));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(574, 166));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(573, 334));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(520, 374));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(483, 350));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(458, 252));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(413, 224));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(295, 232));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(243, 239));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(218, 314));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(194, 381));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(114, 356));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(107, 242));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(47, 221));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(53, 407));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(199, 424));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(268, 420));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(297, 276));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(402, 276));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(408, 415));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(604, 418));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(666, 306));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(737, 272));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(771, 405));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(839, 420));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(951, 417));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(1016, 420));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(1027, 295));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(1102, 285));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(1126, 404));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(1187, 407));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(1185, 238));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(983, 243));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(944, 374));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(836, 375));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(818, 246));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(666, 238));
            bm.behaviors[behavior_Maze3Traverse].travels_on_path_points.Add(new Point(639, 136));
            #endregion 

            #region Maze4
            // Same creator scheme as Maze1; CBMaze4CreatorStarter builds this maze's walls.
            bm.behaviors[behavior_Maze4Creator].title = "Maze4Creator";
            bm.behaviors[behavior_Maze4Creator].arriving_callback = CBMaze4CreatorStarter;
            bm.behaviors[behavior_Maze4Creator].next_behavior = behavior_Maze4Traverse;
            bm.behaviors[behavior_Maze4Creator].can_move = false;
            bm.behaviors[behavior_Maze4Creator].can_shoot = false;

            // Same traverse settings as Maze1, with its own route.
            bm.behaviors[behavior_Maze4Traverse].title = "Maze4Traverse";
            bm.behaviors[behavior_Maze4Traverse].arriving_callback = SetRandomMazeDetonateTime;
            bm.behaviors[behavior_Maze4Traverse].travels_on_path = true;
            bm.behaviors[behavior_Maze4Traverse].path_distance_to_trigger_point = 0.5f;
            bm.behaviors[behavior_Maze4Traverse].direction_check_every_step = true;
            bm.behaviors[behavior_Maze4Traverse].next_behavior = behavior_GotoMazeStart;
            bm.behaviors[behavior_Maze4Traverse].can_shoot_spells.Add(spell_1_Spell_Guardian_Earth_Spike);
            bm.behaviors[behavior_Maze4Traverse].can_shoot_spells.Add(spell_6_Spell_Dummy);
            // These 46 points are the Maze4 route, in walking order.
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(618, 108));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(676, 110));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(741, 165));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(826, 218));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(905, 234));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(979, 216));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1024, 170));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1075, 123));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1137, 119));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1174, 201));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1125, 268));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1043, 309));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1000, 343));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1071, 390));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1117, 421));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1139, 475));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1125, 503));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(1047, 537));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(993, 520));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(931, 469));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(885, 432));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(826, 406));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(768, 441));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(732, 474));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(690, 500));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(627, 520));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(540, 522));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(466, 492));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(400, 439));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(312, 387));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(220, 431));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(172, 481));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(120, 506));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(71, 483));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(54, 423));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(83, 382));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(173, 295));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(144, 222));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(86, 158));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(88, 93));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(179, 90));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(259, 111));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(318, 171));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(394, 207));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(466, 163));
            bm.behaviors[behavior_Maze4Traverse].travels_on_path_points.Add(new Point(541, 105));

            #endregion

            // FinishInit runs only after every behavior and spell is configured, so any edit to
            // this setup must stay above it.
            bm.FinishInit(this);
            // Set here as well because the first GotoMazeStart begins through SetBehavior; this
            // matches what GoingToMazeStart sets for each later walk.
            immune_to_forces = true;
        }

        /// <summary>
        /// Phase three setup: one behavior that moves to the room center and may cast only the
        /// bouncing boulder. It finishes by clearing whatever maze phase two left standing.
        /// </summary>
        public void LoadBehaviorsPhaseThree() {
            bm = new BehaviorManager();
            behavior_CenterSolar = bm.AddBehavior();
            // Only slots 0 to 2 are registered in this phase. Any higher spell index still held in
            // a field from phase two does not exist in this manager.
            spell_0_Spell_Guardian_ElectrifiedEarthBall = bm.AddSpell(new Spell_Guardian_ElectrifiedEarthBall(this, false, -1));
            spell_1_Spell_Guardian_Earth_Spike = bm.AddSpell(new Spell_Guardian_Earth_Spike(this, false, -1));
            spell_2_Spell_Guardian_BouncingBoulder = bm.AddSpell(new Spell_Guardian_BouncingBoulder(this, false, -1), 0.1f);

            bm.behaviors[behavior_CenterSolar].title = "CenterSolar";
            bm.behaviors[behavior_CenterSolar].can_shoot_spells.Add(spell_2_Spell_Guardian_BouncingBoulder);
            // Turns off cover seeking and hazard avoidance, so the move to the center goes
            // straight for the point.
            bm.behaviors[behavior_CenterSolar].smart_cover = false;
            bm.behaviors[behavior_CenterSolar].avoids_hazards = false;
            // The target is read once when the phase is built.
            bm.behaviors[behavior_CenterSolar].move_to_point = GetCurrentRoomCenter();
            bm.behaviors[behavior_CenterSolar].direction_check_every_step = true;
            // Sets the speed back to the constructor's value of 20.
            base_move_speed = 20f;
            bm.FinishInit(this);
            // Called with the current screen time and null data, just like the delayed call from
            // StartMazeDetonation. It schedules the death of every wall still in the room and
            // cancels a spawn script that may still be placing rocks.
            DestroyRockMaze(screen_source.time, null);
        }

        /// <summary>
        /// Arriving callback for every traverse behavior. It ignores its argument and writes to
        /// bm.current_behavior, so it depends on being called while the traverse it belongs to is
        /// current.
        /// </summary>
        private void SetRandomMazeDetonateTime(Utilities.Behavior b = null) {
            // Gives each walk a random 15 to 30 delay before StartMazeDetonation runs; a new value
            // is drawn on every arrival.
            bm.behaviors[bm.current_behavior].time_elapsed_callback_time = Globals.RandomFloatBetween(15f, 30f);
            bm.behaviors[bm.current_behavior].time_elapsed_callback = StartMazeDetonation;
        }

        /// <summary>
        /// Cast callback on slot 1 in phase two only; it plays the ground-pound animation, and with
        /// no end callback nothing waits for it to finish.
        /// </summary>
        private void EarthSpikeCast() {
            utm.InsertAnimation(anim_ground_pound_earth_spike, null);
        }

        #region Call_BackFunctions 
        /// <summary>
        /// Cast callback of the slot 6 dummy. It spawns one minion with no drops near the boss and
        /// registers it with the screen and with the room.
        /// </summary>
        private void Summon() {
            Enemy summoned_minion = EnemyPackLibrary.SpawnSpecificEnemy(MasterEnemyList.GuardianMinion, screen_source, -1);
            summoned_minion.LoadContent();
            summoned_minion.RemoveDrops();
            // Adds an offset of up to 0.5 each way on both axes to the boss body position, so the
            // minion appears inside a 1 by 1 square around the boss. This is set before
            // FinalizeSetup.
            summoned_minion.body.Position = body.Position + new Vector2(Globals.RandomFloatBetween(-.5f, .5f),
                                                                        Globals.RandomFloatBetween(-.5f, .5f));
            summoned_minion.FinalizeSetup();

            // Both lists are needed: screen_source.objects holds what the screen keeps, and
            // current_room.enemies holds what the room counts as its enemies.
            screen_source.objects.Add(summoned_minion);
            screen_source.current_room.enemies.Add(summoned_minion);
        }

        /// <summary>
        /// Arriving callback of GotoMazeStart; paired with GotToMazeStart, it limits force immunity
        /// to the walk to the start point.
        /// </summary>
        private void GoingToMazeStart(Utilities.Behavior b = null) {
            immune_to_forces = true;
        }

        /// <summary>
        /// Departing callback of GotoMazeStart; it drops the immunity that GoingToMazeStart or the
        /// end of phase two turned on.
        /// </summary>
        private void GotToMazeStart(Utilities.Behavior b = null) {
            immune_to_forces = false;
        }


        /// <summary>
        /// Cast callback of the slot 7 dummy. It splits the mass earth spike into a 12-frame charge
        /// animation followed by MassEarthSpikeFinish.
        /// </summary>
        private void MassEarthSpikeStart() {
            utm.InsertAnimation(mass_earth_spike_anim_charge, MassEarthSpikeFinish);
        }

        /// <summary>
        /// Runs once the random time from SetRandomMazeDetonateTime has passed. It starts the mass
        /// maze spike, sets the traverse to end 7 later and schedules wall teardown for that same
        /// moment.
        /// </summary>
        private void StartMazeDetonation(Utilities.Behavior b = null) {
            // Sets the end to 7 after the detonation time. For example, a drawn time of 22 gives
            // ends_at_time 29, and the DestroyRockMaze call scheduled below for 7 later falls at
            // about the same time.
            bm.behaviors[bm.current_behavior].ends_at_time = bm.behaviors[bm.current_behavior].time_elapsed_callback_time + 7f ;
            // The override casts slot 5 even though the traverse lists only slots 1 and 6 in
            // can_shoot_spells.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_5_Spell_Guardian_MassMaze_Earth_Spike);
            // DestroyRockMaze has the ScriptFunction signature, so the timer can call it directly;
            // it receives no wall list and finds the walls itself.
            Script.CallIn(screen_source, 7f, DestroyRockMaze);
        }

        /// <summary>
        /// End callback of the charge animation. It casts slot 4 in whatever behavior is current
        /// when the animation ends, even though no behavior lists slot 4.
        /// </summary>
        private void MassEarthSpikeFinish() {
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_4_Spell_Guardian_Mass_Earth_Spike);
        }
        #endregion

        #region Maze_Stuff
        /// <summary>
        /// Arriving callback of Maze1Creator. It starts the spawning animation that later moves the
        /// boss on to Maze1Traverse, shakes the camera and has MakeRockWalls raise the 102 rocks
        /// listed below.
        /// </summary>
        private void CBMaze1CreatorStarter(Utilities.Behavior b = null) {
            // The animation only controls when the behavior advances. Rock placement runs on its
            // own script, so the rocks keep appearing while the animation plays.
            utm.InsertAnimation(anim_maze_spawning, CBMazeCreator);
            // Shakes the camera with the same arguments for all four mazes.
            screen_source.TriggerCameraShake(4f, 1f);

            // Each point becomes one rock. The points are room-screen coordinates, converted to
            // world coordinates inside MakeRockWalls, and their order here does not matter because
            // MakeRockWalls shuffles the list.
            List<Point> pts = new List<Point>();
            pts.Add(new Point(164, 70));
            pts.Add(new Point(165, 93));
            pts.Add(new Point(164, 120));
            pts.Add(new Point(164, 149));
            pts.Add(new Point(163, 176));
            pts.Add(new Point(37, 440));
            pts.Add(new Point(64, 440));
            pts.Add(new Point(90, 440));
            pts.Add(new Point(121, 440));
            pts.Add(new Point(151, 440));
            pts.Add(new Point(180, 441));
            pts.Add(new Point(211, 440));
            pts.Add(new Point(239, 440));
            pts.Add(new Point(37, 307));
            pts.Add(new Point(67, 308));
            pts.Add(new Point(94, 307));
            pts.Add(new Point(122, 305));
            pts.Add(new Point(149, 307));
            pts.Add(new Point(178, 308));
            pts.Add(new Point(209, 309));
            pts.Add(new Point(241, 307));
            pts.Add(new Point(270, 309));
            pts.Add(new Point(295, 309));
            pts.Add(new Point(322, 309));
            pts.Add(new Point(352, 310));
            pts.Add(new Point(380, 309));
            pts.Add(new Point(407, 309));
            pts.Add(new Point(438, 308));
            pts.Add(new Point(467, 309));
            pts.Add(new Point(496, 310));
            pts.Add(new Point(352, 284));
            pts.Add(new Point(353, 258));
            pts.Add(new Point(351, 232));
            pts.Add(new Point(351, 208));
            pts.Add(new Point(351, 185));
            pts.Add(new Point(350, 160));
            pts.Add(new Point(505, 73));
            pts.Add(new Point(506, 100));
            pts.Add(new Point(506, 128));
            pts.Add(new Point(506, 155));
            pts.Add(new Point(506, 183));
            pts.Add(new Point(535, 184));
            pts.Add(new Point(564, 187));
            pts.Add(new Point(595, 187));
            pts.Add(new Point(622, 188));
            pts.Add(new Point(650, 189));
            pts.Add(new Point(670, 214));
            pts.Add(new Point(669, 242));
            pts.Add(new Point(670, 274));
            pts.Add(new Point(669, 302));
            pts.Add(new Point(667, 330));
            pts.Add(new Point(380, 440));
            pts.Add(new Point(407, 442));
            pts.Add(new Point(436, 444));
            pts.Add(new Point(464, 446));
            pts.Add(new Point(493, 445));
            pts.Add(new Point(521, 444));
            pts.Add(new Point(549, 446));
            pts.Add(new Point(578, 446));
            pts.Add(new Point(606, 446));
            pts.Add(new Point(633, 446));
            pts.Add(new Point(663, 448));
            pts.Add(new Point(690, 448));
            pts.Add(new Point(698, 475));
            pts.Add(new Point(700, 501));
            pts.Add(new Point(702, 531));
            pts.Add(new Point(700, 560));
            pts.Add(new Point(828, 444));
            pts.Add(new Point(858, 445));
            pts.Add(new Point(885, 445));
            pts.Add(new Point(910, 447));
            pts.Add(new Point(938, 447));
            pts.Add(new Point(1161, 448));
            pts.Add(new Point(1135, 448));
            pts.Add(new Point(1109, 450));
            pts.Add(new Point(1081, 449));
            pts.Add(new Point(1058, 449));
            pts.Add(new Point(1025, 449));
            pts.Add(new Point(998, 449));
            pts.Add(new Point(970, 449));
            pts.Add(new Point(1157, 313));
            pts.Add(new Point(1129, 314));
            pts.Add(new Point(1100, 313));
            pts.Add(new Point(1072, 313));
            pts.Add(new Point(1044, 313));
            pts.Add(new Point(1016, 313));
            pts.Add(new Point(696, 320));
            pts.Add(new Point(724, 322));
            pts.Add(new Point(752, 320));
            pts.Add(new Point(780, 318));
            pts.Add(new Point(809, 317));
            pts.Add(new Point(842, 316));
            pts.Add(new Point(1011, 187));
            pts.Add(new Point(1012, 161));
            pts.Add(new Point(1011, 135));
            pts.Add(new Point(1011, 79));
            pts.Add(new Point(1011, 106));
            pts.Add(new Point(821, 194));
            pts.Add(new Point(823, 169));
            pts.Add(new Point(823, 143));
            pts.Add(new Point(825, 117));
            pts.Add(new Point(822, 87));
            // Hands over the list, and MakeRockWalls reorders it in place when it shuffles.
            MakeRockWalls(pts);
        }

        /// <summary>
        /// Arriving callback of Maze2Creator; same steps as the Maze1 callback, with 86 rock
        /// points.
        /// </summary>
        private void CBMaze2CreatorStarter(Utilities.Behavior b = null) {
            utm.InsertAnimation(anim_maze_spawning, CBMazeCreator);
            screen_source.TriggerCameraShake(4f, 1f);

            List<Point> pts = new List<Point>();
            pts.Add(new Point(177, 562));
            pts.Add(new Point(178, 539));
            pts.Add(new Point(178, 513));
            pts.Add(new Point(178, 485));
            pts.Add(new Point(177, 455));
            pts.Add(new Point(177, 427));
            pts.Add(new Point(177, 400));
            pts.Add(new Point(177, 372));
            pts.Add(new Point(175, 340));
            pts.Add(new Point(177, 308));
            pts.Add(new Point(177, 282));
            pts.Add(new Point(175, 252));
            pts.Add(new Point(175, 225));
            pts.Add(new Point(177, 196));
            pts.Add(new Point(177, 169));
            pts.Add(new Point(341, 72));
            pts.Add(new Point(337, 100));
            pts.Add(new Point(341, 131));
            pts.Add(new Point(339, 158));
            pts.Add(new Point(339, 187));
            pts.Add(new Point(341, 217));
            pts.Add(new Point(338, 346));
            pts.Add(new Point(337, 376));
            pts.Add(new Point(337, 406));
            pts.Add(new Point(336, 437));
            pts.Add(new Point(361, 442));
            pts.Add(new Point(390, 446));
            pts.Add(new Point(413, 445));
            pts.Add(new Point(439, 446));
            pts.Add(new Point(473, 444));
            pts.Add(new Point(503, 444));
            pts.Add(new Point(535, 445));
            pts.Add(new Point(566, 446));
            pts.Add(new Point(595, 445));
            pts.Add(new Point(621, 446));
            pts.Add(new Point(647, 447));
            pts.Add(new Point(679, 447));
            pts.Add(new Point(690, 472));
            pts.Add(new Point(691, 502));
            pts.Add(new Point(693, 531));
            pts.Add(new Point(693, 558));
            pts.Add(new Point(519, 77));
            pts.Add(new Point(520, 106));
            pts.Add(new Point(518, 135));
            pts.Add(new Point(517, 167));
            pts.Add(new Point(520, 191));
            pts.Add(new Point(546, 211));
            pts.Add(new Point(574, 211));
            pts.Add(new Point(608, 213));
            pts.Add(new Point(636, 212));
            pts.Add(new Point(664, 212));
            pts.Add(new Point(690, 212));
            pts.Add(new Point(720, 213));
            pts.Add(new Point(749, 210));
            pts.Add(new Point(778, 210));
            pts.Add(new Point(1005, 78));
            pts.Add(new Point(1005, 106));
            pts.Add(new Point(1006, 136));
            pts.Add(new Point(1005, 165));
            pts.Add(new Point(1006, 196));
            pts.Add(new Point(1006, 225));
            pts.Add(new Point(1006, 252));
            pts.Add(new Point(1006, 278));
            pts.Add(new Point(1006, 305));
            pts.Add(new Point(1008, 334));
            pts.Add(new Point(1007, 363));
            pts.Add(new Point(1008, 393));
            pts.Add(new Point(1007, 426));
            pts.Add(new Point(1010, 455));
            pts.Add(new Point(845, 563));
            pts.Add(new Point(843, 537));
            pts.Add(new Point(841, 509));
            pts.Add(new Point(839, 481));
            pts.Add(new Point(839, 452));
            pts.Add(new Point(838, 328));
            pts.Add(new Point(838, 304));
            pts.Add(new Point(838, 276));
            pts.Add(new Point(838, 248));
            pts.Add(new Point(835, 218));
            pts.Add(new Point(808, 211));
            pts.Add(new Point(532, 321));
            pts.Add(new Point(562, 321));
            pts.Add(new Point(588, 321));
            pts.Add(new Point(612, 322));
            pts.Add(new Point(641, 322));
            pts.Add(new Point(670, 323));

            // Spreads the 86 rocks over the same 0 to 1 offset range, so each maze fills in the
            // same total span whatever its rock count.
            MakeRockWalls(pts);
        }

        /// <summary>
        /// Arriving callback of Maze3Creator; same steps as the Maze1 callback, with 101 rock
        /// points.
        /// </summary>
        private void CBMaze3CreatorStarter(Utilities.Behavior b = null) {
            utm.InsertAnimation(anim_maze_spawning, CBMazeCreator);
            screen_source.TriggerCameraShake(4f, 1f);
            List<Point> pts = new List<Point>();
            pts.Add(new Point(36, 184));
            pts.Add(new Point(66, 185));
            pts.Add(new Point(92, 186));
            pts.Add(new Point(116, 185));
            pts.Add(new Point(142, 185));
            pts.Add(new Point(174, 187));
            pts.Add(new Point(202, 187));
            pts.Add(new Point(229, 188));
            pts.Add(new Point(254, 188));
            pts.Add(new Point(285, 187));
            pts.Add(new Point(314, 190));
            pts.Add(new Point(342, 188));
            pts.Add(new Point(370, 189));
            pts.Add(new Point(398, 190));
            pts.Add(new Point(428, 190));
            pts.Add(new Point(459, 190));
            pts.Add(new Point(487, 190));
            pts.Add(new Point(516, 191));
            pts.Add(new Point(1163, 195));
            pts.Add(new Point(1137, 195));
            pts.Add(new Point(1110, 195));
            pts.Add(new Point(1082, 195));
            pts.Add(new Point(1054, 196));
            pts.Add(new Point(1025, 195));
            pts.Add(new Point(997, 196));
            pts.Add(new Point(967, 195));
            pts.Add(new Point(936, 195));
            pts.Add(new Point(909, 196));
            pts.Add(new Point(883, 195));
            pts.Add(new Point(857, 195));
            pts.Add(new Point(829, 195));
            pts.Add(new Point(802, 196));
            pts.Add(new Point(776, 195));
            pts.Add(new Point(748, 195));
            pts.Add(new Point(717, 196));
            pts.Add(new Point(686, 196));
            pts.Add(new Point(1162, 450));
            pts.Add(new Point(1138, 448));
            pts.Add(new Point(1113, 450));
            pts.Add(new Point(1082, 449));
            pts.Add(new Point(1055, 452));
            pts.Add(new Point(1030, 452));
            pts.Add(new Point(1002, 451));
            pts.Add(new Point(972, 451));
            pts.Add(new Point(945, 452));
            pts.Add(new Point(918, 454));
            pts.Add(new Point(894, 455));
            pts.Add(new Point(861, 453));
            pts.Add(new Point(830, 456));
            pts.Add(new Point(804, 456));
            pts.Add(new Point(772, 456));
            pts.Add(new Point(743, 455));
            pts.Add(new Point(718, 456));
            pts.Add(new Point(693, 455));
            pts.Add(new Point(38, 455));
            pts.Add(new Point(64, 454));
            pts.Add(new Point(92, 455));
            pts.Add(new Point(119, 455));
            pts.Add(new Point(145, 455));
            pts.Add(new Point(175, 454));
            pts.Add(new Point(201, 456));
            pts.Add(new Point(229, 454));
            pts.Add(new Point(258, 455));
            pts.Add(new Point(286, 454));
            pts.Add(new Point(316, 454));
            pts.Add(new Point(342, 453));
            pts.Add(new Point(368, 456));
            pts.Add(new Point(398, 456));
            pts.Add(new Point(426, 455));
            pts.Add(new Point(455, 455));
            pts.Add(new Point(482, 456));
            pts.Add(new Point(511, 456));
            pts.Add(new Point(517, 217));
            pts.Add(new Point(516, 246));
            pts.Add(new Point(514, 276));
            pts.Add(new Point(515, 310));
            pts.Add(new Point(342, 427));
            pts.Add(new Point(344, 403));
            pts.Add(new Point(342, 377));
            pts.Add(new Point(343, 349));
            pts.Add(new Point(343, 317));
            pts.Add(new Point(175, 216));
            pts.Add(new Point(177, 244));
            pts.Add(new Point(178, 273));
            pts.Add(new Point(178, 298));
            pts.Add(new Point(178, 328));
            pts.Add(new Point(693, 427));
            pts.Add(new Point(692, 402));
            pts.Add(new Point(691, 375));
            pts.Add(new Point(692, 350));
            pts.Add(new Point(690, 321));
            pts.Add(new Point(859, 224));
            pts.Add(new Point(857, 254));
            pts.Add(new Point(860, 282));
            pts.Add(new Point(862, 312));
            pts.Add(new Point(862, 340));
            pts.Add(new Point(1029, 428));
            pts.Add(new Point(1030, 401));
            pts.Add(new Point(1029, 373));
            pts.Add(new Point(1027, 346));
            pts.Add(new Point(1027, 317));

            // Raises the 101 Maze3 rocks in shuffled order.
            MakeRockWalls(pts);
        }

        /// <summary>
        /// Arriving callback of Maze4Creator; same steps as the Maze1 callback, with 95 rock
        /// points.
        /// </summary>
        private void CBMaze4CreatorStarter(Utilities.Behavior b = null) {
            utm.InsertAnimation(anim_maze_spawning, CBMazeCreator);
            screen_source.TriggerCameraShake(4f, 1f);
            List<Point> pts = new List<Point>();
            pts.Add(new Point(388, 80));
            pts.Add(new Point(388, 107));
            pts.Add(new Point(388, 136));
            pts.Add(new Point(388, 166));
            pts.Add(new Point(864, 75));
            pts.Add(new Point(865, 103));
            pts.Add(new Point(865, 130));
            pts.Add(new Point(866, 161));
            pts.Add(new Point(1019, 215));
            pts.Add(new Point(1002, 233));
            pts.Add(new Point(976, 254));
            pts.Add(new Point(955, 275));
            pts.Add(new Point(933, 292));
            pts.Add(new Point(903, 308));
            pts.Add(new Point(877, 321));
            pts.Add(new Point(843, 333));
            pts.Add(new Point(812, 347));
            pts.Add(new Point(783, 364));
            pts.Add(new Point(754, 384));
            pts.Add(new Point(730, 403));
            pts.Add(new Point(701, 422));
            pts.Add(new Point(877, 350));
            pts.Add(new Point(903, 369));
            pts.Add(new Point(929, 388));
            pts.Add(new Point(951, 409));
            pts.Add(new Point(977, 428));
            pts.Add(new Point(1001, 447));
            pts.Add(new Point(849, 563));
            pts.Add(new Point(849, 538));
            pts.Add(new Point(847, 511));
            pts.Add(new Point(846, 486));
            pts.Add(new Point(847, 456));
            pts.Add(new Point(821, 312));
            pts.Add(new Point(795, 294));
            pts.Add(new Point(770, 279));
            pts.Add(new Point(741, 261));
            pts.Add(new Point(715, 241));
            pts.Add(new Point(690, 222));
            pts.Add(new Point(668, 201));
            pts.Add(new Point(352, 559));
            pts.Add(new Point(350, 532));
            pts.Add(new Point(351, 506));
            pts.Add(new Point(351, 478));
            pts.Add(new Point(353, 452));
            pts.Add(new Point(495, 424));
            pts.Add(new Point(468, 404));
            pts.Add(new Point(444, 387));
            pts.Add(new Point(421, 369));
            pts.Add(new Point(395, 350));
            pts.Add(new Point(371, 329));
            pts.Add(new Point(347, 312));
            pts.Add(new Point(322, 293));
            pts.Add(new Point(302, 274));
            pts.Add(new Point(280, 254));
            pts.Add(new Point(258, 235));
            pts.Add(new Point(235, 214));
            pts.Add(new Point(214, 196));
            pts.Add(new Point(190, 178));
            pts.Add(new Point(166, 160));
            pts.Add(new Point(370, 298));
            pts.Add(new Point(398, 292));
            pts.Add(new Point(429, 277));
            pts.Add(new Point(453, 264));
            pts.Add(new Point(476, 245));
            pts.Add(new Point(502, 227));
            pts.Add(new Point(531, 204));
            pts.Add(new Point(541, 321));
            pts.Add(new Point(572, 319));
            pts.Add(new Point(602, 320));
            pts.Add(new Point(630, 321));
            pts.Add(new Point(322, 328));
            pts.Add(new Point(292, 342));
            pts.Add(new Point(266, 360));
            pts.Add(new Point(240, 373));
            pts.Add(new Point(214, 388));
            pts.Add(new Point(187, 406));
            pts.Add(new Point(162, 422));
            pts.Add(new Point(34, 301));
            pts.Add(new Point(61, 301));
            pts.Add(new Point(89, 301));
            pts.Add(new Point(120, 300));
            pts.Add(new Point(150, 301));
            pts.Add(new Point(1162, 328));
            pts.Add(new Point(1134, 329));
            pts.Add(new Point(1108, 329));
            pts.Add(new Point(1078, 330));
            pts.Add(new Point(1052, 332));
            pts.Add(new Point(1041, 199));
            pts.Add(new Point(1060, 179));
            pts.Add(new Point(1027, 467));
            pts.Add(new Point(1052, 485));
            pts.Add(new Point(142, 441));
            pts.Add(new Point(142, 141));
            pts.Add(new Point(656, 321));
            pts.Add(new Point(682, 322));

            // Raises the 95 Maze4 rocks in shuffled order.
            MakeRockWalls(pts);
        }

        /// <summary>
        /// End callback shared by the four spawning animations. It advances bm from the current
        /// creator to its next behavior, which is the matching traverse.
        /// </summary>
        private void CBMazeCreator() {
            bm.GetNextBehavior(screen_source.time, -1);            
        }

        /// <summary>
        /// Holds the spawn script from the most recent MakeRockWalls call, so DestroyRockMaze can
        /// remove it if rocks are still being placed; each call replaces the previous reference.
        /// </summary>
        Script maze_spawn_script;
        /// <summary>
        /// Shuffles the points, then queues one spawn step per point on a single Script spread over
        /// the offset range 0 to 1. The rocks therefore appear one by one in random order instead
        /// of all at once.
        /// </summary>
        private void MakeRockWalls(List<Point> pts) {
            uber_Misc.ShuffleList(ref pts);

            // The point reaches this function boxed as the object data argument and is unboxed for
            // each conversion.
            ScriptFunction spawn_function = new ScriptFunction((RunersTime time, object data) => {
                Vector2 point = uber_Misc.ConvertRoomScreenToWorld(screen_source.current_room, ((Point)data).X, ((Point)data).Y);
                // Each rock is a Destructible_CaveRock16 created at the converted world point,
                // loaded and finalized before the properties below are set.
                Destructible_CaveRock16 rock = new Destructible_CaveRock16(screen_source, point, -1);
                rock.LoadContent();
                rock.FinalizeSetup();
                // Clears the rock's drops and hides its health bar.
                rock.ClearDropTable();
                rock.hp_bar_enabled = false;
                // Sets both maximum and current health to 1e7, so ordinary hits are unlikely to
                // break the walls; DestroyRockMaze removes them by calling Die directly.
                rock.max_hp = 1e7f;
                rock.current_hp = 1e7f;

                // Scales each rock's death sound to a fifth of its volume, since DestroyRockMaze
                // kills dozens of rocks within a short span.
                rock.s_die_volume *= .2f;
                screen_source.objects.Add(rock);
                // The puff uses display units, while the rock itself was placed at the world
                // point.
                screen_source.TriggerPEMParticle(particle_stone_place, ConvertUnits.ToDisplayUnits(point));
            });

            // A new Script on every call; the reference kept in maze_spawn_script is what
            // DestroyRockMaze uses to cancel it.
            maze_spawn_script = new Script();
            for (int i = 0; i < pts.Count; i++) {
                // The offset is i divided by the count. With 102 points, rock 0 spawns at offset
                // 0, rock 51 at 0.5 and the last at 101/102, about 0.99, so no rock uses offset 1.
                maze_spawn_script.AddFunction(spawn_function, MathHelper.Lerp(0, 1, (float)i / pts.Count), pts[i]);
            }
            // The script runs once it is in screen_source.objects.
            screen_source.objects.Add(maze_spawn_script);
        }

        /// <summary>
        /// Kills every wall in the current room in random order within a 0.2 offset span and
        /// cancels any spawn script still placing rocks. Both the 7-second timer and
        /// LoadBehaviorsPhaseThree call it, and neither time nor data is read.
        /// </summary>
        private void DestroyRockMaze(RunersTime time, object data) {
            // Collects every Destructible in the current room, then keeps only those with
            // unique_object_id 0.
            List<Updatable> bleh = screen_source.current_room.GetAllObjects(UpdatableType.Destructible);
            // die_function casts with as and calls Die, so this filter must keep only
            // Destructible_CaveRock16 objects.
            List<Updatable> walls = bleh.FindAll(d => d.unique_object_id == 0);

            // Shuffles so the walls fall in random order rather than in room-list order.
            uber_Misc.ShuffleList(ref walls);

            // The target wall reaches the function as the data argument of its script step.
            ScriptFunction die_function = new ScriptFunction((RunersTime ti, object da) => {
                (da as Destructible_CaveRock16).Die();
            });

            Script script = new Script();
            for (int i = 0; i < walls.Count; i++) {
                // The offsets are squeezed into 0 to 0.2. With 100 walls, wall i dies at 0.002
                // times i and the last one at 0.198, much faster than the 0 to 1 spread used to
                // raise them. With no walls the script gets no steps and is still added.
                script.AddFunction(die_function, MathHelper.Lerp(0, 0.2f, (float)i / walls.Count), walls[i]);
            }
            // The teardown script runs once it is in screen_source.objects.
            screen_source.objects.Add(script);

            // Removes the spawn script if one is still held, so no rock appears after the
            // teardown; the field goes back to null so a repeat call does nothing here.
            if (maze_spawn_script != null) {
                screen_source.objects.Remove(maze_spawn_script);
                maze_spawn_script = null;
            }
        }
        #endregion
    }
}
