/*
 * Defines a mage enemy drawn from a shared sprite sheet in four facing directions. The constructor
 * sets fixed stats. LoadContent registers three death and three hurt sounds, then twelve
 * animations from one sheet (walk, hurt and cast for each of left, up, down and right). It then
 * assigns the four-direction texture callbacks and the sound callbacks and creates the body.
 * LoadBehaviors builds a single Wander behaviour that targets the closest hostile and registers
 * two spells, and InitDropTable sets the loot, with extra entries for champions.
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
    class Enemy_JourneymanAirMage : Enemy
    {

        /// <summary>
        /// Index into bm.behaviors returned by AddBehavior; the spell fields below likewise hold
        /// indices returned by AddSpell.
        /// </summary>
        private int behavior_Wander;

        private int spell_0_Spell_Vacuum;
        private int spell_1_Spell_Mighty_Cross;

        public Enemy_JourneymanAirMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {


            name = "Journeyman Air Mage";
            unique_object_id = 19;

            base_move_speed = 20.0f;
            base_hp = 21;
            base_density = 1.0f;

            body_size = 0.5f;

            xp = 6;

            // Classified as RunicMage, the same entity type as the Master Shock Mage.
            entity_type = EntityType.RunicMage;

        }

        /// <summary>
        /// The base LoadContent runs before any of the registrations below.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Three variants each for death and hurt, matching DieSoundFunction3 and
            // OnHitSoundFunction3 assigned at the end of LoadContent; both sets use volume 0.8.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Every animation uses the same size arguments and origin (14, 32), where 14 is half
            // of the 28 passed first, and lists frames as Point(x, y); walking rows are 5 left, 7
            // up, 4 down and 6 right, each using columns 0 to 2.
            texture_left = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(0, 5),
                    new Point(1, 5),
                    new Point(2, 5)
                );

            // Speed 0.55 is shared by all four walk animations.
            utm.SetSpeed(texture_left, 0.55f);

            // Reverse looping and the movement multiplier are set on each walk handle separately,
            // so a new facing needs all three of its calls repeated.
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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

            // The right walk on row 6 completes the four walk handles.
            texture_right = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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

            // Hurt poses are single frames on row 8: column 0 down, 1 left, 2 right, 3 up, an
            // order different from the walking rows.
            texture_hurt_left = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(1, 8)
                );

            // Each hurt frame is held with a pause of 10.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
                    28, 0,
                    48, 0,
                    5, 4,
                    new Vector2(14, 32),
                    new Point(2, 8)
                );

            utm.SetPause(texture_hurt_right, 10);

            // Cast poses use row 9 with the same column for each facing as the hurt row, and are
            // held with a longer pause of 20.
            texture_cast_up = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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

            // The left cast, column 1 of row 9, is the last of the twelve handles.
            texture_cast_left = utm.RegisterAnimation
                (
                    screen_source.ScreenManager,
                    "enemies/novice_air_mage/novice_air_mage_sprite_sheet",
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

            // The down walk is made the default animation only after every handle exists.
            utm.SetStandardAnimation(texture_down);

            // The 4D callbacks are assigned after all twelve handles above have been set.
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

            spell_0_Spell_Vacuum = bm.AddSpell(new Spell_Vacuum(this, false, -1));
            spell_1_Spell_Mighty_Cross = bm.AddSpell(new Spell_Mighty_Cross(this, false, -1));

            bm.behaviors[behavior_Wander].title = "Wander";
            // Wander keeps a preferred distance of 20 from its target and picks the closest
            // hostile as its new target.
            bm.behaviors[behavior_Wander].preferred_distance = 20;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
        }

        /// <summary>
        /// The table is cleared first so the entries that follow form the whole table each time it
        /// is built.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            // Champions add four entries to the three base ones, including a combiner drop with
            // argument 2.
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
