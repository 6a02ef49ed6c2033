/*
 * Defines an enemy mage. The constructor sets its stats and a pink light. LoadContent registers
 * death and hit sounds, a death particle and twelve animations from one sprite sheet, then binds
 * the base Enemy's sound and texture callbacks and builds the physics body. LoadBehaviors sets up
 * two wander behaviors and three spells, and moves to the second behavior at half life.
 * InitDropTable rebuilds its loot and adds extra entries for champions.
 */
using Runers.ScreenSystem;
using UberLibrary;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_JourneymanFireMage : Enemy
    {
        /// <summary>
        /// Only fields and the light are set here; content, body, behaviors and drops are set up in
        /// the separate overrides below.
        /// </summary>
        public Enemy_JourneymanFireMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Journeyman Fire Mage";

            // Distinguishes this enemy type from the others, such as the dark mage's 7.
            unique_object_id = 23;

            base_move_speed = 20f;
            base_hp = 21f;
            base_density = 1f;
            body_size = .5f;
            xp = 6;
            entity_type = Enums.EntityType.RunicMage;
            // The light is registered against the screen's shared light texture, tinted pink and
            // using ShadowType.Illuminated.
            LoadLight(screen_source, screen_source.mLightTexture, 50f, Color.Pink, 1f, 0.5f, Krypton.Lights.ShadowType.Illuminated, true);
        }
        public override void LoadContent()
        {
            // The base content is loaded before the mage-specific particle, sounds and animations
            // are registered.
            base.LoadContent();

            // Each Register call returns an integer handle, and later trigger and play calls pass
            // that handle instead of the asset path.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            #region init sounds
            // Three death variants and three hit variants, each group played at volume 0.8.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");

            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");

            s_hit_volume = 0.8f;
            #endregion

            #region init animations


            // Every animation call uses the same sheet and the same layout arguments; only the
            // Point list changes. Each walk list holds three points whose first coordinate runs 0
            // to 2 and whose second is fixed: 5 for left, 7 up, 4 down and 6 right.
            texture_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 5),
                    new Point(1, 5),
                    new Point(2, 5), 
                }
            );

            // RegisterAnimation returns a handle that SetSpeed takes and that also indexes
            // utm.animations. The same speed, Reverse loop behavior and movement multiplier are
            // repeated for all four walk directions.
            utm.SetSpeed(texture_left, .55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            // Walk up: second coordinate 7.
            texture_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 7),
                    new Point(1, 7),
                    new Point(2, 7), 
                }
            );

            utm.SetSpeed(texture_up, .55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            // Walk down: second coordinate 4. This is the animation later made standard.
            texture_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 4),
                    new Point(1, 4),
                    new Point(2, 4), 
                }
            );

            utm.SetSpeed(texture_down, .55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            // Walk right: second coordinate 6.
            texture_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 6),
                    new Point(1, 6),
                    new Point(2, 6), 
                }
            );

            utm.SetSpeed(texture_right, .55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;





            // The hurt poses are single points with second coordinate 8, and first coordinate 1
            // for left, 3 up, 0 down and 2 right. They get SetPause instead of a speed or loop
            // setting.
            texture_hurt_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(1, 8),
                }
            );

            // A pause of 10, half the 20 used by the cast poses.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(3, 8),
                }
            );

            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 8),
                }
            );

            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(2, 8),
                }
            );

            utm.SetPause(texture_hurt_right, 10);


            // The cast poses use second coordinate 9, with first coordinate 3 for up, 2 right, 0
            // down and 1 left. They are registered in a different direction order from the hurt
            // poses.
            texture_cast_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(3, 9),
                }
            );

            // Cast poses pause for 20, twice as long as the hurt poses.
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(2, 9),
                }
            );

            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(0, 9),
                }
            );

            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet",
                28,
                0,
                48,
                0,
                5,
                4,
                new Vector2(14f, 32f),
                new Point[]{
                    new Point(1, 9),
                }
            );

            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk is set as the standard animation, so it must be registered
            // before this call.
            utm.SetStandardAnimation(texture_down);
            #endregion

            // The base class's hit-sound, hit-texture, cast-texture, facing-texture and
            // death-sound selectors are bound only after every handle above is assigned.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            // The body is built last, after the constructor has set body_size and base_density.
            CreateStandardBody();
        }

        /// <summary>
        /// Indices returned by AddBehavior and AddSpell are kept so the setup below can address
        /// behaviors and spells by name instead of by position.
        /// </summary>
        int behavior_Wander_Full;
        int behavior_Wander_Half;

        int spell_0_Spell_Kindle;
        int spell_1_Spell_Firebrand;
        int spell_2_Spell_Burning_Heart;

        public override void LoadBehaviors()
        {
            #region init behaviors
            // A fresh manager is created on each call, so earlier behaviors and spells are dropped
            // rather than duplicated.
            bm = new BehaviorManager();

            behavior_Wander_Full = bm.AddBehavior();
            behavior_Wander_Half = bm.AddBehavior();

            // The three spells share most AddSpell arguments. Firebrand differs from Kindle only
            // in the fourth argument (6 instead of -1), and Burning Heart only in the second (0.0
            // instead of 1.5).
            spell_0_Spell_Kindle = bm.AddSpell(new Spell_Kindle(this, false, -1), 1.0f, 1.5f, -1, -1, 0f, 1.0f, null);
            spell_1_Spell_Firebrand = bm.AddSpell(new Spell_Firebrand(this, false, -1), 1.0f, 1.5f, -1, 6, 0f, 1.0f, null);
            spell_2_Spell_Burning_Heart = bm.AddSpell(new Spell_Burning_Heart(this, false, -1), 1.0f, 0.0f, -1, -1, 0f, 1.0f, null);

            bm.behaviors[behavior_Wander_Full].title = "Wander_Full";
            // Only Kindle and Firebrand are listed as shootable in the first behavior.
            bm.behaviors[behavior_Wander_Full].can_shoot_spells.Add(spell_0_Spell_Kindle);
            bm.behaviors[behavior_Wander_Full].can_shoot_spells.Add(spell_1_Spell_Firebrand);
            bm.behaviors[behavior_Wander_Full].preferred_distance = 20;
            bm.behaviors[behavior_Wander_Full].new_target_closest_hostile = true;
            // At half life the manager switches to Wander_Half. With the base 21 hp, that point is
            // 10.5 hp.
            bm.behaviors[behavior_Wander_Full].ends_at_life_percent = .5f;
            bm.behaviors[behavior_Wander_Full].ends_at_life_percent_next_behavior = behavior_Wander_Half;


            // The second phase still picks the closest hostile but halves the preferred distance
            // to 10.
            bm.behaviors[behavior_Wander_Half].title = "Wander_Half";

            bm.behaviors[behavior_Wander_Half].preferred_distance = 10;
            bm.behaviors[behavior_Wander_Half].new_target_closest_hostile = true;
            #endregion
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so each call rebuilds it instead of appending to the
            // last build.
            ClearDropTable();

            // These base entries apply whether or not the mage is a champion.
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champion entries are added on top of the base ones. A champion therefore holds two
            // healthpack entries (10 and 5) and two RuneDropperData(0) entries (5 and 10), plus a
            // combiner entry with argument 2.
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
