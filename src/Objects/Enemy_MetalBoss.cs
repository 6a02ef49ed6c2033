/*
 * A 2000-HP boss robot with four walk, four cast and four single-frame hurt animations, which
 * emits a hurt particle on each hit and carries a light whose range loops. LoadBehaviors registers
 * nine spells and four behaviors and sets spells_defined_per_behavior. Each behavior lists the
 * spell indices it may cast: phase 1 wanders at distance 8 with arrows, stars and chakrams, phase
 * 2 swaps in the web and wall spears, and phase 3 stands still casting the teleport and master
 * spell. Code outside the class changes phase through SetPhase2 and SetPhase3, which replace the
 * running behavior. HitNinjaStar is called by the ninja star bullet for each target its blast
 * hits; it aims the short "Surprise!" behavior at that target and inserts it, and that behavior's
 * next_behavior is the phase 1 wander.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;

using Krypton.Lights;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_MetalBoss : Enemy
    {
        /// <summary>
        /// Indices returned by bm.AddBehavior, assigned in LoadBehaviors and read by HitNinjaStar,
        /// SetPhase2 and SetPhase3.
        /// </summary>
        int behavior_Wander;
        int behavior_WanderPhase2;
        int behavior_WanderPhase3;
        int behavior_Nuster;

        /// <summary>
        /// Stays -1 until LoadContent registers the hurt particle, and HurtParticle triggers
        /// whatever value it holds.
        /// </summary>
        int particle_hurt = -1;

        public Enemy_MetalBoss(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryMetalBossName;
            unique_object_id = 195;
            base_move_speed = 20f;
            base_hp = 2000f;
            base_density = 1f;
            body_size = 1f;
            entity_type = Utilities.Enums.EntityType.Boss;


            // Marks this enemy as a boss and as the one that triggers the boss handler, and gives
            // it a larger shadow drawn 14 pixels lower.
            boss_handler_triggerer = true;
            is_boss = true;
            override_on_hit_max_hp = 30;
            shadow_size = ShadowSize.s48;
            shadow_offset_pixels = new Vector2(0, 14);
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Registered here so that HurtParticle, which runs on every hit, has a valid particle
            // to trigger.
            particle_hurt = screen_source.RegisterPEMParticle("particles/enemies/metalboss/metal_boss_hurt");

            // Sound

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/shockboss3_pillar_die");
            s_die_volume = 0.55f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/laboratory_pillar_hurt");
            s_hit_volume = 0.80f;
            // Load Real Textures

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
               new Vector2(24, 46), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            // All twelve animations use one sheet with origin (24, 46). Walk frames take columns
            // 0–2 of rows 1–4 (down 1, left 2, right 3, up 4), cast frames rows 5–8 (down 5, left
            // 6, right 7, up 8), and the hurt frames share row 9 (down 0, left 1, right 2, up 3).
            // A wrong row shows the wrong pose for a direction.
            utm.SetSpeed(texture_left, 0.35f);
            // Walk and cast animations use the Reverse loop behavior and set
            // use_movement_multiplier.
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
               new Vector2(24, 46), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
               new Vector2(24, 46), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
                new Vector2(24, 46), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // TEXTURE CASTING
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
               new Vector2(24, 46), new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
                new Vector2(24, 46), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
                new Vector2(24, 46), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
                new Vector2(24, 46), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // TEXTURE HURT
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
                new Vector2(24, 46), new Point[] { new Point(1, 9) });
            // Each hurt texture is a single frame with a pause of 10 set on it.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
                new Vector2(24, 46), new Point[] { new Point(3, 9) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
                new Vector2(24, 46), new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/metalboss/boss_robot", 48, 0, 80, 0, 4, 10,
                new Vector2(24, 46), new Point[] { new Point(2, 9) });
            utm.SetPause(texture_hurt_right, 10);

            // Standing starts on the walk-down animation.
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_texture_function = OnHitTextureFunction4D;
            // Runs HurtParticle on every hit, in addition to the hit sound and hurt texture set
            // around it.
            on_hit_unique_function = HurtParticle;
            // The cast texture function picks among the four cast animations registered above,
            // while directions use the four-way function to match the four walk animations.
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            CreateStandardBody();

            // The light is light yellow, and SetRange makes its range vary between 50 and 55 in a
            // constant loop.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.LightYellow, 1, 1, ShadowType.Illuminated, true, true);
            light.SetRange(50, 55, 1f, LightAutomationMode.ConstantLoop, false);
        }

        /// <summary>
        /// Emits the hurt particle at the boss's pixel position. It depends on LoadContent having
        /// run first, since particle_hurt starts at -1.
        /// </summary>
        void HurtParticle()
        {
            screen_source.TriggerPEMParticle(particle_hurt, MyPositionInPixels);
        }

        /// <summary>
        /// Indices returned by bm.AddSpell; the behaviors below refer to spells only by these
        /// numbers.
        /// </summary>
        int spell_Static_Arrow;
        int spell_NinjaStars;
        int spell_ReturningChakrams;
        int spell_ElectroWeb;
        int spell_WallSpears;
        int spell_EntropicTeleport;
        int spell_MasterSpell;

        int spell_Norlanor_Surprise;
        int spell_Power_Shock;
        

        public override void LoadBehaviors()
        {
            // A fresh manager per call; the fields below are rewritten with the new indices.
            bm = new BehaviorManager();

            // Indices come from the order of these calls, but every later use goes through the
            // stored fields, so the order can change without breaking the wiring.
            behavior_Wander = bm.AddBehavior();
            behavior_Nuster = bm.AddBehavior();
            behavior_WanderPhase2 = bm.AddBehavior();
            behavior_WanderPhase3 = bm.AddBehavior();

            spell_Static_Arrow = bm.AddSpell(new Spell_Ninja_Static_Arrow(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f, null);
            spell_NinjaStars = bm.AddSpell(new Spell_Ninja_Star_Fan(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f, null);
            spell_ReturningChakrams = bm.AddSpell(new Spell_Metal_Chakram_Sweep(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f, null);

            spell_ElectroWeb = bm.AddSpell(new Spell_Electro_Web(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f, null);
            spell_WallSpears = bm.AddSpell(new Spell_Ninja_Wall_Spear(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f, null);
            spell_MasterSpell = bm.AddSpell(new Spell_Ninja_Master_Spell(this, false, -1), 1f, 2f, -1f, -1f, 0f, 1f, null);
            spell_EntropicTeleport = bm.AddSpell(new Spell_MetalBoss_EntropicTeleport(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f, null);

            // Power Shock is registered with a first argument of 10, where every other spell here
            // passes 1.
            spell_Power_Shock = bm.AddSpell(new Spell_Power_Shock(this, false, -1), 10, 0f, -1f, 2f, 0f, 1f, null);
            spell_Norlanor_Surprise = bm.AddSpell(new Spell_NorlanorSurprise(this, false, -1), 1f, 0.25f, 1f, -1f, 0f, 1f, null);
            // Set once every spell is registered; from then on each behavior's can_shoot_spells
            // list decides what it casts.
            bm.spells_defined_per_behavior = true;

            // Phase 1 Behavior
            bm.behaviors[behavior_Wander].title = "Wander Phase 1";
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_Static_Arrow);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_NinjaStars);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_ReturningChakrams);

            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;

            // Phase 1 moves relative to its target, strafes once it is at the preferred distance
            // of 8, and zigzags by 20 degrees.
            bm.behaviors[behavior_Wander].moves_regarding_target = true;
            bm.behaviors[behavior_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Wander].preferred_distance = 8f;

            bm.behaviors[behavior_Wander].zigs = true;
            bm.behaviors[behavior_Wander].zig_degrees = 20f;

            // Points to itself, so phase 1 repeats until another behavior is set or inserted.
            bm.behaviors[behavior_Wander].next_behavior = behavior_Wander;

            
            // Nuster Behavior
            bm.behaviors[behavior_Nuster].title = "Surprise!";
            bm.behaviors[behavior_Nuster].can_shoot_spells.Add(spell_Norlanor_Surprise);
            bm.behaviors[behavior_Nuster].can_shoot_spells.Add(spell_Power_Shock);

            bm.behaviors[behavior_Nuster].look_at_target = true;
            // Turns toward its target with look_speed 10 and checks direction on every step.
            bm.behaviors[behavior_Nuster].look_speed = 10;

            bm.behaviors[behavior_Nuster].direction_check_every_step = true;
            // Turned off so this behavior keeps the target that HitNinjaStar assigned instead of
            // switching to the closest hostile.
            bm.behaviors[behavior_Nuster].new_target_closest_hostile = false;

            bm.behaviors[behavior_Nuster].moves_regarding_target = true;
            // With a preferred distance of 0 it closes right in on the star's victim, and after
            // ends_at_time 1 it hands over to next_behavior.
            bm.behaviors[behavior_Nuster].preferred_distance = 0f;          
            bm.behaviors[behavior_Nuster].ends_at_time = 1f;
            // Hands back to the phase 1 wander, whichever phase inserted it.
            bm.behaviors[behavior_Nuster].next_behavior = behavior_Wander;

            // Add Phase2 behavior
            bm.behaviors[behavior_WanderPhase2].title = "Wander Phase 2";
            bm.behaviors[behavior_WanderPhase2].can_shoot_spells.Add(spell_Static_Arrow);
            bm.behaviors[behavior_WanderPhase2].can_shoot_spells.Add(spell_ElectroWeb);
            bm.behaviors[behavior_WanderPhase2].can_shoot_spells.Add(spell_WallSpears);

            bm.behaviors[behavior_WanderPhase2].look_at_target = true;
            bm.behaviors[behavior_WanderPhase2].new_target_closest_hostile = true;

            bm.behaviors[behavior_WanderPhase2].moves_regarding_target = true;
            bm.behaviors[behavior_WanderPhase2].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_WanderPhase2].preferred_distance = 8f;

            bm.behaviors[behavior_WanderPhase2].zigs = true;
            bm.behaviors[behavior_WanderPhase2].zig_degrees = 20f;
            // Loops on itself like phase 1, so phase 2 lasts until another behavior is set.
            bm.behaviors[behavior_WanderPhase2].next_behavior = behavior_WanderPhase2;

            // Last Resort Behavior
            bm.behaviors[behavior_WanderPhase3].title = "Wander Phase 3";
            bm.behaviors[behavior_WanderPhase3].can_shoot_spells.Add(spell_EntropicTeleport);
            bm.behaviors[behavior_WanderPhase3].can_shoot_spells.Add(spell_MasterSpell);
            // Phase 3 never moves; it only turns toward the closest hostile and casts its two
            // spells.
            bm.behaviors[behavior_WanderPhase3].can_move = false;

            bm.behaviors[behavior_WanderPhase3].look_at_target = true;
            bm.behaviors[behavior_WanderPhase3].new_target_closest_hostile = true;
            
            bm.behaviors[behavior_WanderPhase3].next_behavior = behavior_WanderPhase3;
        }

        /// <summary>
        /// The star's blast calls this once per target it hits, each time overwriting the single
        /// Surprise entry's target before inserting it. If one blast hits targets A and B in that
        /// order, B is the target that stays.
        /// </summary>
        public void HitNinjaStar(Updatable victim)
        {
            bm.behaviors[behavior_Nuster].target = victim;
            bm.InsertBehavior(behavior_Nuster);
        }

        /// <summary>
        /// Uses SetBehavior, where HitNinjaStar uses InsertBehavior, to replace the running phase
        /// behavior; it assumes LoadBehaviors has already filled bm.
        /// </summary>
        public void SetPhase2()
        {
            bm.SetBehavior(behavior_WanderPhase2);
        }

        public void SetPhase3()
        {
            bm.SetBehavior(behavior_WanderPhase3);
        }

    }
}
