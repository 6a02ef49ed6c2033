/*
 * Defines a shock hunter enemy with four-direction walk, cast and hurt animations and two
 * alternating behaviors. The constructor sets base stats. LoadContent registers sounds and
 * animations, attaches texture and sound hook functions, and creates the physics body. In
 * LoadBehaviors, Chase zigzags while casting shock array or telebolt; being hurt switches it to
 * Volatile, which casts volatile storm and returns to Chase after any cast. InitDropTable builds
 * the normal loot with champion extras, while InitDropTableChallenge replaces it with a single
 * healthpack entry.
 */
using System;
using System.Collections.Generic;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Shock_Hunter : Enemy
    {
        // Behavior holders
        int behavior_Chase;
        /// <summary>
        /// Behavior indices are returned by bm.AddBehavior in LoadBehaviors and are only valid
        /// after it runs.
        /// </summary>
        int behavior_Volatile;

        // Spell holders
        int spell_0_shock_array;
        /// <summary>
        /// Spell indices come from bm.AddSpell and are used to reach bm.spells entries and to fill
        /// each behavior's can_shoot_spells list.
        /// </summary>
        int spell_1_volatile_storm;
        int spell_2_telebolt;

        // Timers
        TimeSpan last_zig_change_time = TimeSpan.Zero;
        float next_zig_change_time = 1f;

        /// <summary>
        /// Only base stats are set here; assets and the body come from LoadContent, and behaviors
        /// come from LoadBehaviors.
        /// </summary>
        public Enemy_Shock_Hunter(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Starting vars (using Init as placeholders)
            name = (string)GameText.BeastiaryLibraryShockHunterName;
            unique_object_id = 108;
            base_move_speed = 10;
            base_hp = 30;
            base_density = 1;
            body_size = 0.5f;
            xp = 8.5f;
            entity_type = Enums.EntityType.Beast;
        }// end of constructor override


        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            // Volumes are plain fields and can be set before the sounds are registered; three hit
            // and three die sounds fill every s_hit and s_die slot.
            s_hit_volume = 0.085f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");


            // Every animation here comes from one sheet with the same layout arguments and offset.
            // Walking frames use x 0 to 2, with y 1 for down, 2 for left, 3 for right and 4 for
            // up.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 2), new Point(1, 2), new Point(2, 2));
            // Walk animations play at speed 0.35, loop in reverse and scale with movement; the
            // cast animations below get no SetSpeed call.
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;


            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;


            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;


            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;


            // Cast frames use y 5 for down, 6 for left, 7 for right and 8 for up, again at x 0 to
            // 2.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 8), new Point(1, 8), new Point(2, 8));
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;


            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;


            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;


            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;


            // Each hurt animation is a single frame from y 9, with x 0 for down, 1 for right, 2
            // for left and 3 for up, held by SetPause(10).
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(2, 9));
            utm.SetPause(texture_hurt_left, 10);


            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(3, 9));
            utm.SetPause(texture_hurt_up, 10);


            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(0, 9));
            utm.SetPause(texture_hurt_down, 10);


            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/hunter_shock",
                32, 0, 48, 0,
                4, 11,
                new Vector2(16, 26),
                new Point(1, 9));
            utm.SetPause(texture_hurt_right, 10);


            // The hunter starts on the down-facing walk animation.
            utm.SetStandardAnimation(texture_down);



            // Setup custom procedures
            on_hit_sound_function = OnHitSoundFunction3;
            // The hit, cast and direction texture functions are the 4D variants, matching the
            // four-direction sets registered above.
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // The body must exist before the collision and separation handlers are attached to it.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

        }// end of load content method


        /// <summary>
        /// A fresh BehaviorManager replaces any earlier one, so every behavior and spell must be
        /// added again here.
        /// </summary>
        public override void LoadBehaviors()
        {


            // Setup Behaviors
            bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();
            behavior_Volatile = bm.AddBehavior();

            // bm_cooldown_is_spells_cooldown is set for shock array and telebolt, but volatile
            // storm is left without it.
            spell_0_shock_array = bm.AddSpell(new Spells.Spell_ShockArray(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            bm.spells[spell_0_shock_array].bm_cooldown_is_spells_cooldown = true;

            spell_1_volatile_storm = bm.AddSpell(new Spells.Spell_Volatile_Storm(this, false, -1), 1, 2, -1, -1, 0, 1, null);

            spell_2_telebolt = bm.AddSpell(new Spells.Spell_Telebolt(this, false, -1), 1, 0, -1, -1, 5, 1, null);
            bm.spells[spell_2_telebolt].bm_cooldown_is_spells_cooldown = true;



            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_shock_array);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_2_telebolt);
            // Both behaviors zigzag by 20 degrees and recheck direction every 0.5, so they differ
            // only in their spells and exit rules.
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20f;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.5f;
            // Taking damage during Chase hands over to behavior_Volatile; Chase has no other exit
            // set here.
            bm.behaviors[behavior_Chase].ends_on_getting_hurt_next_behavior = behavior_Volatile;



            bm.behaviors[behavior_Volatile].title = "Volatile";
            bm.behaviors[behavior_Volatile].can_shoot_spells.Add(spell_1_volatile_storm);
            bm.behaviors[behavior_Volatile].zigs = true;
            bm.behaviors[behavior_Volatile].zig_degrees = 20f;
            bm.behaviors[behavior_Volatile].direction_check_cooldown = 0.5f;
            // Volatile ends on any spell shot, not a specific one, and its only spell is volatile
            // storm, so a single storm cast returns the hunter to Chase.
            bm.behaviors[behavior_Volatile].ends_on_spell_shoot = true;
            bm.behaviors[behavior_Volatile].ends_on_spell_shoot_next_behavior = behavior_Chase;


            // These tweaks change the spell objects after AddSpell, overriding values their
            // constructors set; rune level 6 of volatile storm is raised by 10 over its current
            // value.
            bm.spells[spell_0_shock_array].spell.duration = 0.04f;

            bm.spells[spell_1_volatile_storm].spell.rune_levels[6] += 10;

        }// end of load behaviors


        /// <summary>
        /// Empty override: the base version is not called, so champion hunters get no extra
        /// behavior setup here.
        /// </summary>
        public override void LoadChampionBehaviors()
        {

        }// end of load champion behaviors

        /// <summary>
        /// Clearing first keeps repeated calls from stacking entries; champions get four extra
        /// entries on top of the three shared ones.
        /// </summary>
        public override void InitDropTable()
        {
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

        /// <summary>
        /// Public and not an override, so it runs only when called directly; it leaves the table
        /// with a single healthpack entry valued 100.
        /// </summary>
        public void InitDropTableChallenge()
        {
            ClearDropTable();
            drop_table.AddEntry(100, DropTable.DropHealthpack);
        }
    }// end of class
}
