/*
 * A contact-damage enemy with higher move speed (35) and lower density (0.5) than the water mage.
 * LoadContent registers single hit, death and attack sounds and four three-frame walk animations,
 * assigns the matching callbacks, then builds the body and hooks CollisionEventMelee onto it.
 * LoadBehaviors gives it one zig-zagging chase behavior and a Burst Dash spell. SeparationEvent
 * drops a bullet's id from recently_hit_by when that bullet's body stops touching. InitDropTable
 * rebuilds the loot, with extra champion entries.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_Unstable_Voidling : Enemy
    {
        Vector2 direction = Vector2.One;

        // Behaviors
        int behavior_Chase;

        // Spells
        int spell_0_Spell_BurstDash;

        public Enemy_Unstable_Voidling(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Set various fields
            // Base fields
            name = "Unstable Voidling";
            unique_object_id = 47;

            // Base Fields
            base_move_speed = 35;
            base_hp = 15;
            base_density = 0.5f;
            damage = 1;
            body_size = 0.5f;
            xp = 4;
            entity_type = EntityType.Beast;
        }

        public override void LoadContent()
        {
            // Call base
            base.LoadContent();

            // Set fields
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Resets the spell list to empty after base.LoadContent; the dash spell is registered
            // later through bm, not here.
            spells = new List<Spell>();

            // Load sounds
            s_hit_volume = 0.025f;
            // One clip per sound kind, with low volumes: 0.025 for hits and 0.05 for attacks.
            s_attack_volume = 0.05f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Load Animations
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling", 32, 0, 32, 0, 3, 4, new Vector2(16f, 16f),
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            // Walk rows per direction are 1 left, 3 up, 0 down and 2 right, each using columns 0
            // to 2 of a 32-pixel grid with origin (16, 16).
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling", 32, 0, 32, 0, 3, 4, new Vector2(16f, 16f),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling", 32, 0, 32, 0, 3, 4, new Vector2(16f, 16f),
                new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling", 32, 0, 32, 0, 3, 4, new Vector2(16f, 16f),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Set standard animation
            utm.SetStandardAnimation(texture_down);

            // Assign sounds
            on_hit_sound_function = OnHitSoundFunction1;
            // The Function1 sound variants pair with the single clip registered for each kind,
            // whereas the mage registers three and uses Function3.
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            // Contact attacks go through the standard function, with the attack sound chosen by
            // the callback above.
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // Create Body
            CreateStandardBody();
            // Must follow CreateStandardBody, because the handler attaches to the body built by
            // that call.
            body.OnCollision += CollisionEventMelee;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // Behaviors init
            behavior_Chase = bm.AddBehavior();

            // Spells init
            spell_0_Spell_BurstDash = bm.AddSpell(new Spell_BurstDash(this, false,  -1), 1.0f, 1.0f, -1f, -1f, 0f, 1f);

            // Behavior setup
            // Chase
            bm.behaviors[behavior_Chase].title = "Chase";
            // The chase zig-zags 30 degrees off its line, targets the closest hostile without
            // turning to face it, and rechecks direction every 0.2.
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 30;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.2f;
        }

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // Cat3 and Cat11 are the categories the bullets in this code give their bodies.
            // UserData is cast to Bullet without a check, so any other body in those categories
            // would throw. The == test also fails for a body that belongs to several categories at
            // once.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
        }

        /// <summary>
        /// Cleared first so that repeated calls rebuild the table. Champions add four entries on
        /// top of the base three, with 3 passed to DropCombiner.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2, Utilities.DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Earth));
            drop_table.AddEntry(3, Utilities.DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Shock));
            drop_table.AddEntry(7, Utilities.DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(50, Utilities.DropTable.DropCombiner, 3);
                drop_table.AddEntry(10, Utilities.DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Shock));
                drop_table.AddEntry(5, Utilities.DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Dark));
                drop_table.AddEntry(5, Utilities.DropTable.DropHealthpack);
            }
        }
    }
}
