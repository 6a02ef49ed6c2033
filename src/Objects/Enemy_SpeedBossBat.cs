/*
 * Defines a three-phase bat boss whose fights are driven by a BehaviorManager. LoadContent
 * registers the boss's sounds, particles and animation, builds its physics body, hooks the
 * collision handlers and sets its hit points. LoadBehaviors creates seven behaviors and seven
 * spells, then links them into phases by their handles. Phase one ends in the bat-spawning
 * behavior and phase two ends in the phase-three shooting behavior. Three private callbacks hooked
 * into that setup spawn helper bats and raise or restore move speed during phase-three biting.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Collision;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury;
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.Objects.Spells;
using Krypton.Lights;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    /// <summary>
    /// Every int field below is a handle returned by a registration call (RegisterPEMParticle,
    /// RegisterAnimation, AddBehavior, AddSpell) and is used later as an index, for example into
    /// bm.behaviors or bm.spells.
    /// </summary>
    class Enemy_SpeedBossBat : Enemy
    {
        List<BuffPlacer> placers_maze;
        int particle_player_teleport;
        int particle_maze_finish;
        int texture;
        Spell_BlazingDash spell_flame_maze_trail;
        /// <summary>
        /// Starts at Vector2.Zero and nothing in this class assigns it again.
        /// </summary>
        Vector2 maze_finish_position = Vector2.Zero;

        int behavior_P1_bite;
        int behavior_P1_shoot;

        int behavior_P2_ice_bolts;
        int behavior_P2_spawn_bats;
        int behavior_P2_kinetic_bolts;

        int behavior_P3_bite;
        int behavior_P3_shoot;

        int spell_0_Spell_KineticBolt;
        int spell_1_Spell_SpeedBoss1_DoubleIcebolt;
        int spell_2_Spell_SpeedBoss1_TripleIcebolt;
        int spell_3_Spell_SpeedBoss1_KineticBoltTrident;
        int spell_4_Spell_SpeedBoss1_CreationShot;
        int spell_5_Spell_Dummy;
        int spell_6_Zorphans_Grasp;

        public Enemy_SpeedBossBat(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Speedy McBite";
            // Assigned after the base constructor has run, so this id replaces any value the base
            // stored.
            unique_object_id = 67;

            // PhaseThreeBiteEnd writes this same 60 back, so the two values must be changed
            // together.
            base_move_speed = 60f;
            base_hp = 500f;
            base_density = 1f;
            damage = 1f;
            body_size = 0.6f;

            override_on_hit_max_hp = 30f;
            boss_handler_triggerer = true;

            is_boss = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // Assigned after base.LoadContent, so this boss-specific effect replaces any
            // particle_die the base call set.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/boss_die");

            placers_maze = new List<BuffPlacer>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");

            particle_player_teleport = screen_source.RegisterPEMParticle("particles/xml/teleport");
            particle_maze_finish = screen_source.RegisterPEMParticle("particles/xml/maze_end");

            // Load animations
            texture = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "enemies/speedbossbat/speedbossbat_down_1", "enemies/speedbossbat/speedbossbat_down_2", "enemies/speedbossbat/speedbossbat_down_3" });

            utm.SetSpeed(texture, 0.5f);

            // The texture handle returned just above selects which animation gets the speed and
            // the Reverse loop behavior.
            utm.animations[texture].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            
            utm.SetStandardAnimation(0); // Change to first animation

            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_texture_function = OnHitTextureFunction1D;
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // Must come before the two event subscriptions below, which dereference body.
            CreateStandardBody();

            // Body settings
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);

            // max_hp is copied from the already scaled value, so the boss starts at full health
            // whatever ApplyLifeScaling returns.
            current_hp = ApplyLifeScaling(base_hp);
            max_hp = current_hp;

            // Runs after base_move_speed, the hit points and the other base stats are in place.
            RecalculateStats();

            // The cast throws InvalidCastException if entry 103 of the master list does not create
            // a Spell_BlazingDash.
            spell_flame_maze_trail = (Spell_BlazingDash)MasterSpellObject.master_spell_list[103].CreateInstance(this, true, -1);
            // The id is overwritten after CreateInstance returns, so whatever id the instance was
            // created with is replaced.
            spell_flame_maze_trail.unique_object_id = 324;
        }

        public override void LoadBehaviors()
        {
            // A fresh manager is created on each call, so any behaviors or spells registered
            // earlier are dropped.
            bm = new BehaviorManager();

            // Create behaviors

            behavior_P1_bite = bm.AddBehavior();
            // The handles are kept in fields because the linkage below refers to behaviors before
            // they are configured, for example P1 pointing at P2_spawn_bats.
            behavior_P1_shoot = bm.AddBehavior();

            behavior_P2_ice_bolts = bm.AddBehavior();
            behavior_P2_spawn_bats = bm.AddBehavior();
            behavior_P2_kinetic_bolts = bm.AddBehavior();

            behavior_P3_bite = bm.AddBehavior();
            behavior_P3_shoot = bm.AddBehavior();


            // Create spells
            bm.spells_defined_per_behavior = true;
            // AddSpell returns the index later passed to can_shoot_spells; spell_5 is the only
            // spell given a callback, SpawnSingleBats, where the others pass null.
            spell_0_Spell_KineticBolt = bm.AddSpell(new Spell_KineticBolt(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);
            spell_1_Spell_SpeedBoss1_DoubleIcebolt = bm.AddSpell(new Spell_SpeedBoss1_DoubleIcebolt(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f, null);
            spell_2_Spell_SpeedBoss1_TripleIcebolt = bm.AddSpell(new Spell_SpeedBoss1_TripleIcebolt(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f, null);
            spell_3_Spell_SpeedBoss1_KineticBoltTrident = bm.AddSpell(new Spell_SpeedBoss1_KineticBoltTrident(this, false, -1), 1f, 0.8f, -1f, -1f, 0f, 1f, null);
            spell_4_Spell_SpeedBoss1_CreationShot = bm.AddSpell(new Spell_SpeedBoss1_CreationShot(this, false, -1), 1f, 0.8f, -1f, -1f, 0f, 1f, null);
            spell_5_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, SpawnSingleBats);
            spell_6_Zorphans_Grasp = bm.AddSpell(new Spell_Zorphans_Grasp(this, false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);
            ((Spell_Dummy)bm.spells[spell_5_Spell_Dummy].spell).SetCooldown(7f);

            // Create behavior-spell linkage

            bm.behaviors[behavior_P1_bite].title = "P1_bite"; // Used for debug
            // P1_bite adds no spell to can_shoot_spells, unlike P1_shoot, and sets
            // new_target_random_hostile.
            bm.behaviors[behavior_P1_bite].zigs = true;
            bm.behaviors[behavior_P1_bite].zig_degrees = 19f;
            bm.behaviors[behavior_P1_bite].new_target_random_hostile = true;
            bm.behaviors[behavior_P1_bite].direction_check_cooldown = 0.3f;
            bm.behaviors[behavior_P1_bite].ends_at_time = 5;
            bm.behaviors[behavior_P1_bite].ends_at_life_percent = 0.7f;
            // Both phase-one behaviors name P2_spawn_bats here, so phase two always opens with the
            // behavior whose arriving callback spawns seven bats.
            bm.behaviors[behavior_P1_bite].ends_at_life_percent_next_behavior = behavior_P2_spawn_bats;
            // The two phase-one behaviors list only each other as random successors, which keeps
            // the boss inside phase one until the life-percent exit.
            bm.behaviors[behavior_P1_bite].possible_random_behaviors.Add(behavior_P1_shoot);

            bm.behaviors[behavior_P1_shoot].title = "P1_shoot"; // Used for debug
            bm.behaviors[behavior_P1_shoot].can_shoot_spells.Add(spell_0_Spell_KineticBolt);
            bm.behaviors[behavior_P1_shoot].zigs = true;
            bm.behaviors[behavior_P1_shoot].zig_degrees = 30f;
            bm.behaviors[behavior_P1_shoot].preferred_distance = 14f;
            bm.behaviors[behavior_P1_shoot].ends_at_time = 3;
            bm.behaviors[behavior_P1_shoot].ends_at_life_percent = 0.7f;
            bm.behaviors[behavior_P1_shoot].ends_at_life_percent_next_behavior = behavior_P2_spawn_bats;
            bm.behaviors[behavior_P1_shoot].possible_random_behaviors.Add(behavior_P1_bite);

            // Phase 2
            bm.behaviors[behavior_P2_ice_bolts].title = "P2_ice_bolts"; // Used for debug
            // P2_ice_bolts and P3_shoot both list the double and triple ice bolt spells.
            bm.behaviors[behavior_P2_ice_bolts].can_shoot_spells.Add(spell_1_Spell_SpeedBoss1_DoubleIcebolt);
            bm.behaviors[behavior_P2_ice_bolts].can_shoot_spells.Add(spell_2_Spell_SpeedBoss1_TripleIcebolt);
            bm.behaviors[behavior_P2_ice_bolts].zigs = true;
            bm.behaviors[behavior_P2_ice_bolts].zig_degrees = 30f;
            bm.behaviors[behavior_P2_ice_bolts].preferred_distance = 10f;
            bm.behaviors[behavior_P2_ice_bolts].ends_at_time = 5;
            bm.behaviors[behavior_P2_ice_bolts].ends_at_life_percent = 0.4f;
            // All three phase-two behaviors use the same 0.4 threshold and the same next behavior,
            // P3_shoot.
            bm.behaviors[behavior_P2_ice_bolts].ends_at_life_percent_next_behavior = behavior_P3_shoot;
            bm.behaviors[behavior_P2_ice_bolts].possible_random_behaviors.Add(behavior_P2_spawn_bats);
            bm.behaviors[behavior_P2_ice_bolts].possible_random_behaviors.Add(behavior_P2_kinetic_bolts);

            bm.behaviors[behavior_P2_spawn_bats].title = "P2_spawn_bats"; // Used for debug
            // can_move and look_at_target are both false, and no spells are added, so the
            // bat-spawning callback is the only action this behavior sets up.
            bm.behaviors[behavior_P2_spawn_bats].can_move = false;
            bm.behaviors[behavior_P2_spawn_bats].look_at_target = false;
            bm.behaviors[behavior_P2_spawn_bats].ends_at_time = 5;
            bm.behaviors[behavior_P2_spawn_bats].ends_at_life_percent = 0.4f;
            bm.behaviors[behavior_P2_spawn_bats].ends_at_life_percent_next_behavior = behavior_P3_shoot;
            bm.behaviors[behavior_P2_spawn_bats].possible_random_behaviors.Add(behavior_P2_ice_bolts);
            bm.behaviors[behavior_P2_spawn_bats].possible_random_behaviors.Add(behavior_P2_kinetic_bolts);
            // SpawnSomeBats matches the callback signature through its optional Behavior
            // parameter, which it never reads.
            bm.behaviors[behavior_P2_spawn_bats].arriving_callback = SpawnSomeBats;

            bm.behaviors[behavior_P2_kinetic_bolts].title = "P2_kinetic_bolts"; // Used for debug
            bm.behaviors[behavior_P2_kinetic_bolts].can_shoot_spells.Add(spell_0_Spell_KineticBolt);
            // P2_kinetic_bolts sets minimum_distance where the other shooting behaviors set
            // preferred_distance, and it rechecks direction most often (0.1).
            bm.behaviors[behavior_P2_kinetic_bolts].can_shoot_spells.Add(spell_6_Zorphans_Grasp);
            bm.behaviors[behavior_P2_kinetic_bolts].zigs = true;
            bm.behaviors[behavior_P2_kinetic_bolts].zig_degrees = 15f;
            bm.behaviors[behavior_P2_kinetic_bolts].minimum_distance = 10f;
            bm.behaviors[behavior_P2_kinetic_bolts].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_P2_kinetic_bolts].ends_at_time = 3;
            bm.behaviors[behavior_P2_kinetic_bolts].ends_at_life_percent = 0.4f;
            bm.behaviors[behavior_P2_kinetic_bolts].ends_at_life_percent_next_behavior = behavior_P3_shoot;
            bm.behaviors[behavior_P2_kinetic_bolts].possible_random_behaviors.Add(behavior_P2_ice_bolts);
            bm.behaviors[behavior_P2_kinetic_bolts].possible_random_behaviors.Add(behavior_P2_spawn_bats);

            // Phase 3
            bm.behaviors[behavior_P3_bite].title = "P3_bite"; // Used for debug
            // Neither phase-three behavior sets a life-percent exit, so once phase three starts
            // they only hand over to each other or to themselves.
            bm.behaviors[behavior_P3_bite].zigs = true;
            bm.behaviors[behavior_P3_bite].zig_degrees = 19f;
            bm.behaviors[behavior_P3_bite].new_target_random_hostile = true;
            bm.behaviors[behavior_P3_bite].direction_check_cooldown = 0.3f;
            bm.behaviors[behavior_P3_bite].ends_at_time = 3;
            bm.behaviors[behavior_P3_bite].possible_random_behaviors.Add(behavior_P3_bite);
            bm.behaviors[behavior_P3_bite].possible_random_behaviors.Add(behavior_P3_shoot);
            // Speed is raised on arrival and restored on departure, so P3_bite runs at 80 and the
            // boss returns to 60 afterwards.
            bm.behaviors[behavior_P3_bite].arriving_callback = PhaseThreeBiteStart;
            bm.behaviors[behavior_P3_bite].departing_callback = PhaseThreeBiteEnd;

            bm.behaviors[behavior_P3_shoot].title = "P3_shoot"; // Used for debug
            bm.behaviors[behavior_P3_shoot].can_shoot_spells.Add(spell_4_Spell_SpeedBoss1_CreationShot);
            bm.behaviors[behavior_P3_shoot].can_shoot_spells.Add(spell_3_Spell_SpeedBoss1_KineticBoltTrident);
            bm.behaviors[behavior_P3_shoot].can_shoot_spells.Add(spell_2_Spell_SpeedBoss1_TripleIcebolt);
            bm.behaviors[behavior_P3_shoot].can_shoot_spells.Add(spell_1_Spell_SpeedBoss1_DoubleIcebolt);
            // Choosing spell_5 runs SpawnSingleBats; the Spell_Dummy cooldown of 7 set above
            // limits how often that can happen.
            bm.behaviors[behavior_P3_shoot].can_shoot_spells.Add(spell_5_Spell_Dummy);
            bm.behaviors[behavior_P3_shoot].can_shoot_spells.Add(spell_6_Zorphans_Grasp);
            bm.behaviors[behavior_P3_shoot].zigs = true;
            bm.behaviors[behavior_P3_shoot].zig_degrees = 30f;
            bm.behaviors[behavior_P3_shoot].preferred_distance = 14f;
            bm.behaviors[behavior_P3_shoot].ends_at_time = 4;
            bm.behaviors[behavior_P3_shoot].possible_random_behaviors.Add(behavior_P3_shoot);
            bm.behaviors[behavior_P3_shoot].possible_random_behaviors.Add(behavior_P3_bite);
        }

        /// <summary>
        /// Called on arrival into P2_spawn_bats; spawns seven helper bats around the boss.
        /// </summary>
        private void SpawnSomeBats(Utilities.Behavior b = null)
        {
            for (int i = 0; i < 7; i++)
            {
                // The -1 passed as the last argument matches the unique_id_override value each
                // spell above is created with.
                Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.SpeedBoss1Bat, screen_source, -1);
                // LoadContent comes first because the body used below is created there, as
                // CreateStandardBody does in this class.
                e.LoadContent();
                e.RemoveDrops();
                // Each axis gets its own RandomFloat() - 0.5 offset, so the bats are spread around
                // the boss rather than stacked on one point.
                e.body.Position = body.Position + new Vector2(Globals.RandomFloat() - 0.5f, Globals.RandomFloat() - 0.5f);
                // FinalizeSetup runs only after the position is set.
                e.FinalizeSetup();
                screen_source.objects.Add(e);
                // Each bat is added to both the screen's object list and the current room's enemy
                // list.
                screen_source.current_room.enemies.Add(e);
            }
        }

        /// <summary>
        /// Spell_5 callback used in phase three; same spawn sequence as SpawnSomeBats but only two
        /// bats, with offsets from RandomFloatBetween(-0.5f, 0.5f).
        /// </summary>
        private void SpawnSingleBats()
        {
            for (int i = 0; i < 2; i++)
            {
                Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(Enums.MasterEnemyList.SpeedBoss1Bat, screen_source, -1);
                e.LoadContent();
                e.RemoveDrops();
                e.body.Position = body.Position + new Vector2(Globals.RandomFloatBetween(-0.5f, 0.5f), Globals.RandomFloatBetween(-0.5f, 0.5f));
                e.FinalizeSetup();
                screen_source.objects.Add(e);
                screen_source.current_room.enemies.Add(e);
            }
        }

        /// <summary>
        /// Arriving callback of P3_bite; sets base_move_speed to 80.
        /// </summary>
        private void PhaseThreeBiteStart(Utilities.Behavior b = null)
        {
            base_move_speed = 80f;
        }

        /// <summary>
        /// Departing callback of P3_bite; restores the constructor's 60.
        /// </summary>
        private void PhaseThreeBiteEnd(Utilities.Behavior b = null)
        {
            base_move_speed = 60f;
        }
    }
}
