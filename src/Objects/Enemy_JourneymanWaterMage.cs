/*
 * An enemy built in stages: the constructor sets its stats, and LoadContent registers sounds, a
 * death particle, directional walk, hurt and cast animations and the texture and sound callbacks
 * before creating the body. LoadBehaviors makes a new BehaviorManager holding one wander behavior
 * and two spells. LoadChampionBehaviors adds a third spell to that same bm, so it only works after
 * LoadBehaviors. InitDropTable rebuilds the loot table, with extra entries when is_champion is
 * set.
 */
using System;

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
    class Enemy_JourneymanWaterMage : Enemy
    {
        // Behaviors
        int behavior_Wander;

        // Spells
        int spell_0_Spell_Splash;
        int spell_1_Spell_Hail;
        /// <summary>
        /// Assigned only in LoadChampionBehaviors; on a non-champion it keeps its default 0.
        /// </summary>
        int spell_2_Spell_Crystal_Sphere;

        public Enemy_JourneymanWaterMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Set various fields
            // Base fields
            name = "Journeyman Water Mage";
            unique_object_id = 28;

            // Base Fields
            base_move_speed = 20;
            base_hp = 21;
            base_density = 1.0f;
            body_size = 0.5f;
            xp = 6;
            entity_type = EntityType.RunicMage;
        }

        /// <summary>
        /// base.LoadContent runs first, and CreateStandardBody runs only after every animation and
        /// callback is in place.
        /// </summary>
        public override void LoadContent()
        {
            // Call base
            base.LoadContent();

            // Set fields
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Load sounds
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Load Animations
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            // All four walk animations read the same sheet with identical layout arguments and
            // differ only in the row: 5 left, 7 up, 4 down, 6 right. Each uses columns 0 to 2,
            // speed 0.55 and reverse looping, and is tied to the movement multiplier.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt animations
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(1, 8) });
            // Hurt poses are single frames from row 8 (column 0 down, 1 left, 2 right, 3 up) held
            // with pause 10.
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            // Cast animations
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(3, 9) });
            // Cast poses use row 9 with the same column order as the hurt poses, held twice as
            // long with pause 20.
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_water_mage/novice_water_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14f, 32f),
                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);
            
            // Set standard animation
            utm.SetStandardAnimation(texture_down);

            // Assign sounds
            on_hit_sound_function = OnHitSoundFunction3;
            // The 4D texture functions are paired with the four-direction hurt, cast and walk sets
            // above. Hit and death sounds use the Function3 variants, matching the three clips
            // registered for each.
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // Create Body
            CreateStandardBody();
        }

        /// <summary>
        /// Replaces bm outright, so anything added to an earlier manager is dropped. Behavior and
        /// spell indices come from the order of the Add calls.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // Behaviors init
            behavior_Wander = bm.AddBehavior();

            // Spells init
            spell_0_Spell_Splash = bm.AddSpell(new Spell_Splash(this, false,  -1), 1.0f, 1.5f, -1f, 4f);
            // Both spells are added with setup false and id -1. In the last two floats Splash
            // passes -1 then 4 and Hail passes 4 then -1, so the value 4 is shared and mirrored
            // between them.
            spell_1_Spell_Hail = bm.AddSpell(new Spell_Hail(this, false, -1), 1.0f, 1.0f, 4f, -1f);

            // Behavior setup
            // Wander
            bm.behaviors[behavior_Wander].title = "Wander";
            // The only behavior. It keeps a preferred distance of 8 and picks the closest hostile
            // as its new target.
            bm.behaviors[behavior_Wander].preferred_distance = 8;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
        }

        /// <summary>
        /// Adds to the bm created in LoadBehaviors; called before that, bm is not yet set.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            spell_2_Spell_Crystal_Sphere = bm.AddSpell(new Spell_Crystal_Sphere(this, false, -1), 1.0f, 1.0f, -1f, -1f);
        }

        /// <summary>
        /// Clearing first means a second call rebuilds the table instead of stacking duplicate
        /// entries.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(5, Utilities.DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Earth));
            drop_table.AddEntry(5, Utilities.DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Shock));
            drop_table.AddEntry(10, Utilities.DropTable.DropHealthpack);

            // Champions keep the three base entries and gain four more. Shock runes then appear
            // twice (5 and 10) and healthpacks twice (10 and 5).
            if (is_champion)
            {
                // The trailing 2 goes to DropCombiner; the voidling passes 3 in the same place.
                drop_table.AddEntry(50, Utilities.DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, Utilities.DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Shock));
                drop_table.AddEntry(5, Utilities.DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Dark));
                drop_table.AddEntry(5, Utilities.DropTable.DropHealthpack);
            }
        }
    }
}
