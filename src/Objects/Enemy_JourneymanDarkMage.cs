/*
 * Sets up an enemy. The constructor fixes its stats. LoadContent registers sounds, a death
 * particle and walk, hurt and cast animations from one sprite sheet, then hands the base Enemy its
 * callbacks and builds the body. LoadBehaviors adds one wander behavior and two spells, and
 * InitDropTable fills the loot table, with extra entries for champions.
 */
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_JourneymanDarkMage : Enemy
    {
        /// <summary>
        /// These hold the indices returned by bm.AddBehavior and bm.AddSpell; the wander index is
        /// used to reach its entry in bm.behaviors.
        /// </summary>
        int behavior_Wander;
        int spell_0_Spell_Miasma;
        int spell_1_Spell_Dark_Manifestation;

        public Enemy_JourneymanDarkMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Journeyman Dark Mage";
            // Spell_Visionary casts this id to MasterEnemyList to ask Enemy.IsImmovable whether
            // this enemy may be teleported.
            unique_object_id = 20;
            base_move_speed = 20;
            base_hp = 21;
            base_density = 1.0f;
            body_size = 0.5f;
            xp = 6;
            entity_type = EntityType.RunicMage;
        }

        /// <summary>
        /// The base load runs first, then assets are registered through screen_source and utm;
        /// CreateStandardBody comes last, after every animation and callback is set.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            // Each register call returns a handle that is kept in a base field. Three death sounds
            // and three hit sounds are registered, and each group has its volume field set to 0.8.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // All twelve RegisterAnimation calls share the same sheet, layout numbers and origin
            // (14, 32); only the frame points differ. Each walk cycle has three frames with first
            // coordinate 0 to 2, on second coordinate 5 for left, 7 up, 4 down and 6 right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            // Speed 0.55, Reverse looping and use_movement_multiplier are set the same way for all
            // four walk directions.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;


            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;


            // Each hurt pose is a single frame on second coordinate 8 with a pause of 10; first
            // coordinate 1 is left, 3 up, 0 down and 2 right.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                 new Point[] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                 new Point[] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                 new Point[] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                 new Point[] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            // Cast poses use the same first-coordinate mapping on second coordinate 9, with a
            // longer pause of 20.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // Facing down is the default animation. The callbacks assigned next are what the base
            // class uses on hit, spell cast, direction change and death.
            utm.SetStandardAnimation(texture_down);
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A new manager replaces any earlier one, so calling this again drops the behaviors
            // and spells added before.
            bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            // Both spells are built without setup and with id -1. Their AddSpell arguments differ
            // only in the second and fourth values: 1.0 against 0.8, and 6.0 against -1.0.
            spell_0_Spell_Miasma = bm.AddSpell(new Objects.Spells.Spell_Miasma(this, false, -1), 1.0f, 1.0f, -1.0f, 6.0f, 0.0f, 1.0f);
            spell_1_Spell_Dark_Manifestation = bm.AddSpell(new Objects.Spells.Spell_Dark_Manifestation(this, false, -1), 1.0f, 0.8f, -1.0f, -1.0f, 0.0f, 1.0f);

            bm.behaviors[behavior_Wander].title = "Wander";
            // The wander behavior has a preferred distance of 13 and retargets the closest
            // hostile.
            bm.behaviors[behavior_Wander].preferred_distance = 13.0f;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
        }

        public override void InitDropTable()
        {
            // Clearing first stops repeated calls from stacking entries. Every instance gets rune
            // entries for data 1 and 0 with first value 5 each, plus a health pack with 10; a
            // champion adds four more, for eight in all.
            ClearDropTable();
            drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10.0f, DropTable.DropHealthpack);
            // is_champion is read when this method runs, so it must already be set for the extra
            // entries to appear.
            if (is_champion)
            {
                drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
            }
        }
    }
}
