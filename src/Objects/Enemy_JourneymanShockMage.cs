/*
 * Defines one enemy type by filling in inherited fields and hooks. The constructor sets its stats,
 * LoadContent registers sounds, a death particle and twelve animations from one sprite sheet, then
 * assigns shared hit, cast, direction and death callbacks before building the body. LoadBehaviors
 * gives it one wander behavior and two spells split by distance. InitDropTable builds its loot
 * list and adds more entries when the enemy is a champion.
 */
using System.Text;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_JourneymanShockMage : Enemy
    {
        /// <summary>
        /// Handles returned by the behavior manager in LoadBehaviors; behavior_Wander is then used
        /// to index bm.behaviors when the wander settings are configured.
        /// </summary>
        int behavior_Wander;
        int spell_0_Spell_Power_Shock;
        int spell_1_Spell_Bolterang;



        /// <summary>
        /// Only stats and identity are set here, and unique_id_override goes straight to Enemy;
        /// content, behaviors and loot are filled in by the overrides below.
        /// </summary>
        public Enemy_JourneymanShockMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Journeyman Shock Mage";
            unique_object_id = 26;

            base_move_speed = 20f;
            base_hp = 21;
            base_density = 1;

            body_size = 0.5f;

            xp = 6;

            entity_type = Enums.EntityType.RunicMage;
        }

        public override void LoadContent()
        {
            // base.LoadContent runs before every assignment below, so any value the base gives
            // these fields is replaced.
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

            // Every animation below loads the same sprite sheet path with identical layout
            // arguments and anchor Vector2(14, 32); only the cell Points differ. The four walk
            // animations take the three cells (0,n), (1,n) and (2,n), with n of 5, 7, 4 and 6 for
            // left, up, down and right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(0, 5),
                new Point(1, 5),
                new Point(2, 5));

            // The walk animations share speed .55, Reverse looping and the movement multiplier;
            // the hurt and cast animations set none of these and use SetPause instead.
            utm.SetSpeed(texture_left, .55f);
            utm.animations[texture_left].animation_loop_behavior =
                UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(0, 7),
                new Point(1, 7),
                new Point(2, 7));

            utm.SetSpeed(texture_up, .55f);
            utm.animations[texture_up].animation_loop_behavior =
                UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(0, 4),
                new Point(1, 4),
                new Point(2, 4));

            utm.SetSpeed(texture_down, .55f);
            utm.animations[texture_down].animation_loop_behavior =
                UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(0, 6),
                new Point(1, 6),
                new Point(2, 6));

            utm.SetSpeed(texture_right, .55f);
            utm.animations[texture_right].animation_loop_behavior =
                UberLibrary.uber_Texture.LoopBahvior.Reverse;

            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt animations pause 10 and cast animations 20; each uses a single cell, and in
            // both rows column 0 is down, 1 left, 2 right and 3 up.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(1, 8));
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(3, 8));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(0, 8));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(2, 8));
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(3, 9));
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(2, 9));
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(0, 9));
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/novice_shock_mage/novice_shock_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32), new Point(1, 9));
            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk animation becomes the standard one.
            utm.SetStandardAnimation(texture_down);

            // These delegates are assigned only after every texture and sound field above has been
            // set.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;

            spell_cast_texture_function = SpellCastTextureFunction4D;

            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            die_sound_function = DieSoundFunction3;

            // The body is created last, after body_size was set in the constructor.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A new BehaviorManager replaces bm on each call, so behaviors and spells from an
            // earlier call are not kept.
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            // Power Shock fires only within 1 unit of its target; Bolterang fires only beyond 1
            // unit, on half the cooldown.
            spell_0_Spell_Power_Shock = bm.AddSpell(new Spell_Power_Shock(this, false, -1),
                    weight: 1, cooldown: 1,
                    min_distance: -1, max_distance: 1, random_target_radius: 0,
                    cooldown_multiplier: 1,
                    cast_callback: null);
            spell_1_Spell_Bolterang = bm.AddSpell(new Spell_Bolterang(this, false, -1),
                    weight: 1, cooldown: .5f,
                    min_distance: 1, max_distance: -1, random_target_radius: 0,
                    cooldown_multiplier: 1,
                    cast_callback: null);

            // The preferred distance of 6 lies past the 1-unit boundary used by both spell
            // entries, and the wander behavior retargets to the closest hostile.
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].preferred_distance = 6f;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
        }

        /// <summary>
        /// Base entries are Fire and Water runes at 5 each and a healthpack at 10. A champion adds
        /// a combiner at 50 with argument 2, another Water rune at 10, a Shock rune at 5 and a
        /// second healthpack at 5. A champion table therefore has two Water rune entries (5 and 10)
        /// and two healthpack entries (10 and 5).
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(5f, DropTable.DropRune,
                new RuneDropperData(Utilities.Enums.Runes.Fire));

            drop_table.AddEntry(5f, DropTable.DropRune,
                new RuneDropperData(Utilities.Enums.Runes.Water));

            drop_table.AddEntry(10f, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);

                drop_table.AddEntry(10f, DropTable.DropRune,
                    new RuneDropperData(Utilities.Enums.Runes.Water));

                drop_table.AddEntry(5f, DropTable.DropRune,
                    new RuneDropperData(Utilities.Enums.Runes.Shock));

                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }


        }
    }
}
