/*
 * Defines a mage enemy that uses the same four-direction sprite layout as the air mage, with a
 * different sheet, higher hp and xp, and a shock spell kit. LoadContent registers sounds, twelve
 * animations and the callbacks, then creates the body. LoadBehaviors makes a Wander behaviour with
 * preferred distance 4 that may cast two spells, and sets a third spell to be cast at the mage's
 * own position on death. LoadChampionBehaviors adds a fourth castable spell, and InitDropTable
 * adds champion loot.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_MasterShockMage : Enemy
    {

        /// <summary>
        /// Index returned by AddBehavior; LoadBehaviors must set it before LoadChampionBehaviors
        /// reads it.
        /// </summary>
        private int behavior_Wander;

        /// <summary>
        /// Indices returned by AddSpell into bm.spells; spell_3 is only assigned for champions.
        /// </summary>
        private int spell_0_Spell_ElectronShift;
        private int spell_1_Spell_Diamond_Shock;
        private int spell_2_Spell_Violent_Storm;
        private int spell_3_Spell_StaticArrow;

        public Enemy_MasterShockMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {


            name = "Master Shock Mage";
            unique_object_id = 35;

            base_move_speed = 20.0f;
            // Base stats are 32 hp and 8 xp, against 21 and 6 for the Journeyman Air Mage, with
            // the same speed, density and body size.
            base_hp = 32;
            base_density = 1.0f;

            body_size = 0.5f;

            xp = 8;

            entity_type = EntityType.RunicMage;

        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Walk frames are Point(x, y) with x from 0 to 2 on rows 5 left, 7 up, 4 down and 6
            // right; the origin (14, 32) puts 14 at half of the 28 passed first.
            texture_left = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(0, 5),
                    new Point(1, 5),
                    new Point(2, 5)
                );

            // All four walk handles use speed 0.55, Reverse looping and the movement multiplier,
            // each set by its own calls.
            utm.SetSpeed(texture_left, 0.55f);

            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(0, 7),
                    new Point(1, 7),
                    new Point(2, 7)
                );

            utm.SetSpeed(texture_up, 0.55f);

            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_up].use_movement_multiplier = true;

            // The down walk on row 4 becomes the standard animation at the end of LoadContent.
            texture_down = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(0, 4),
                    new Point(1, 4),
                    new Point(2, 4)
                );

            utm.SetSpeed(texture_down, 0.55f);

            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(0, 6),
                    new Point(1, 6),
                    new Point(2, 6)
                );

            utm.SetSpeed(texture_right, 0.55f);

            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_right].use_movement_multiplier = true;

            // Single hurt frames on row 8, at column 1 for left, 3 for up, 0 for down and 2 for
            // right, each paused for 10.
            texture_hurt_left = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(1, 8)
                );

            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(3, 8)
                );

            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(0, 8)
                );

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(2, 8)
                );

            utm.SetPause(texture_hurt_right, 10);

            // Single cast frames on row 9 use the same column for each facing as the hurt row and
            // are paused for 20.
            texture_cast_up = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28,
                    0,
                    48,
                    0,
                    5,
                    4,
                    new Vector2(14, 32),
                    new Point(3, 9)
                );

            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28,
                    0,
                    48,
                    0,
                    5,
                    4,
                    new Vector2(14, 32),
                    new Point(2, 9)
                );

            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28,
                    0,
                    48,
                    0,
                    5,
                    4,
                    new Vector2(14, 32),
                    new Point(0, 9)
                );

            utm.SetPause(texture_cast_down, 20);

            // The left cast, column 1, is the last of the twelve handles; the callbacks below are
            // assigned only after it.
            texture_cast_left = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet",
                    28,
                    0,
                    48,
                    0,
                    5,
                    4,
                    new Vector2(14, 32),
                    new Point(1, 9)
                );

            utm.SetPause(texture_cast_left, 20);

            // The standard animation is the down walk, chosen once every handle is registered.
            utm.SetStandardAnimation(texture_down);

            // The sound and 4D texture callbacks are the same set the air mage uses.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            // The numeric arguments to AddSpell differ per spell: two values here, four for
            // Diamond Shock and three for the champion spell.
            spell_0_Spell_ElectronShift = bm.AddSpell(new Spell_ElectronShift(this, false, -1), 10.0f, 0.0f);
            spell_1_Spell_Diamond_Shock = bm.AddSpell(new Spell_Diamond_Shock(this, false, -1), 1.0f, 0.5f, -1.0f, 6.0f);
            spell_2_Spell_Violent_Storm = bm.AddSpell(new Spell_Violent_Storm(this, false, -1), 1.0f, 0.0f);

            bm.behaviors[behavior_Wander].title = "Wander";
            // Wander may cast ElectronShift and Diamond Shock; Violent Storm is registered in bm
            // but not listed, and is reached through on_death_spells below.
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_0_Spell_ElectronShift);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_1_Spell_Diamond_Shock);
            // Wander holds a preferred distance of 4, much closer than the 20 used by the air
            // mage.
            bm.behaviors[behavior_Wander].preferred_distance = 4;

            // The death spell is looked up in bm.spells by its index, so it must be added to bm
            // before this line; death_function is set to CastOnSelfPosition for it.
            on_death_spells.Add(bm.spells[spell_2_Spell_Violent_Storm].spell);
            death_function = DeathFunction.CastOnSelfPosition;
        }

        public override void LoadChampionBehaviors()
        {
            // Runs after LoadBehaviors, because it adds to bm and to the Wander behaviour created
            // there; the new spell also becomes castable while wandering.
            spell_3_Spell_StaticArrow = bm.AddSpell(new Spell_StaticArrow(this, false, -1), 1.0f, 0.8f, 6.0f);
            bm.behaviors[behavior_Wander].can_shoot_spells.Add(spell_3_Spell_StaticArrow);
        }

        public override void InitDropTable()
        {
            // Cleared first so the base and champion entries below form the full table.
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            // Champions add four entries, including a combiner drop with argument 3 where the air
            // mage passes 2.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 3);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(15, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
