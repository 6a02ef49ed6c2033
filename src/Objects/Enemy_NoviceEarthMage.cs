/*
 * Defines a small enemy that chases its target at a set distance, casts an earth-spike spell and
 * wanders between chases, with a light whose range pulses every update. The constructor sets stats
 * and creates the light. LoadContent then registers sounds, a death particle and twelve animations
 * from one sprite sheet, hooks the shared four-direction callbacks, and creates the physics body
 * last. LoadBehaviors builds a two-state cycle in a behavior manager. InitDropTable fills the
 * drops, with extra entries for champions. Update advances the light pulse before the base update.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using UberLibrary;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using ProjectMercury.Modifiers;
using Math = System.Math;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Krypton;

namespace Runers.Objects
{
    class Enemy_NoviceEarthMage : Enemy
    {
        /// <summary>
        /// Indices returned by bm.AddBehavior; they address bm.behaviors and let the two behaviors
        /// name each other through next_behavior.
        /// </summary>
        int behavior_Follow;
        int behavior_Wander;

        public Enemy_NoviceEarthMage(
            PhysicsGameScreen source,
            int unique_id_override
            ) : base(source, unique_id_override)
        {
            // Stats set here are fixed per instance; body_size 0.5 and base_density 1.0 are set
            // before LoadContent calls CreateStandardBody.
            name = "Novice Earth Mage";
            unique_object_id = 3;

            base_move_speed = 20.0f;
            base_hp = 17.0f;
            base_density = 1.0f;
            body_size = 0.5f;
            xp = 5.0f;
            entity_type = Enums.EntityType.RunicMage;

            // The light starts at range 50, which is also the lower turning point of the pulse in
            // Update, so the pulse begins at its bottom.
            LoadLight(screen_source, screen_source.mLightTexture, 50.0f, Color.RosyBrown, 1, 1, Krypton.Lights.ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            //EMS Particles
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            //SEM Sounds
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            // There are three death variants and three hit variants, matching the callbacks
            // assigned below, whose names end in 3.
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            // Death and hit sounds share a volume of 0.8.
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            //Textures
            texture_left = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) }
            );
            // Every animation cuts 28x48 frames from the same sheet with origin (14,32), which is
            // centered across the 28-pixel width. The walk animations use three cells each,
            // columns 0 to 2 of one row, with row 5 for left. Speed 0.55, the Reverse loop
            // behavior and the movement multiplier are set the same way for all four walk
            // directions.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;


            texture_up = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) }
            );
            // Up walk uses row 7, with the same speed and loop settings as left.
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;


            texture_down = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) }
            );
            // Down walk uses row 4. It is also the standard animation set below.
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;


            texture_right = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) }
            );
            // Right walk uses row 6, which completes the four walk rows (4 down, 5 left, 6 right,
            // 7 up).
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;


            //HURT
            texture_hurt_left = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(1, 8) }
            );
            // Hurt poses are single cells in row 8: column 0 down, 1 left, 2 right, 3 up. Each is
            // held with a pause value of 10.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(3, 8) }
            );
            // Hurt up is cell (3,8).
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(0, 8) }
            );
            // Hurt down is cell (0,8).
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(2, 8) }
            );
            // Hurt right is cell (2,8).
            utm.SetPause(texture_hurt_right, 10);

            //CAST
            texture_cast_up = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(3, 9) }
            );
            // Cast poses are single cells in row 9, in the same column order as the hurt row (0
            // down, 1 left, 2 right, 3 up). Their pause value is 20, twice the hurt pause.
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(2, 9) }
            );
            // Cast right is cell (2,9).
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(0, 9) }
            );
            // Cast down is cell (0,9).
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(
                    screen_source.ScreenManager,
                    "enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
                    frame_width: 28,
                    width_border: 0,
                    frame_height: 48,
                    height_border: 0,
                    num_frames_wide: 5,
                    num_frames_high: 4,
                    overridden_origin: new Vector2(14, 32),
                    points: new Point[] { new Point(1, 9) }
            );
            // Cast left is cell (1,9).
            utm.SetPause(texture_cast_left, 20);



            // The down-facing walk is the default animation.
            utm.SetStandardAnimation(texture_down);

            //on hit sound function
            on_hit_sound_function = OnHitSoundFunction3;

            //on_hit_texture_function
            on_hit_texture_function = OnHitTextureFunction4D;

            //on_cast_texture_function
            spell_cast_texture_function = SpellCastTextureFunction4D;

            //direction function
            update_direction_texture_function = UpdateDirectionTextureFunction4D;

            //death sound function
            die_sound_function = DieSoundFunction3;

            // The body is created at the end of LoadContent, after the animations and callbacks
            // are registered and using the size and density set in the constructor.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A fresh manager is created on each call, so calling this again replaces all earlier
            // spells and behaviors.
            bm = new BehaviorManager();

            //SET UP BEHAVIORS
            //step 1: add spells
            bm.AddSpell(
                new Spell_EarthSpike(this, false, -1),
                weight: 1.0f, cooldown: 1.5f,
                min_distance: -1.0f, max_distance: -1.0f,
                random_target_radius: 0.0f, cooldown_multiplier: 1.0f,
                cast_callback: null);

            //step 2: add behaviors

            behavior_Follow = bm.AddBehavior();
            // Chase is added first and Wander second. Each stored index is later used as the other
            // behavior's next_behavior, which forms a two-step loop.
            behavior_Wander = bm.AddBehavior();

            //BEHAVIOR: FOLLOW/Wander
            bm.behaviors[behavior_Follow].title = "Chase";
            // Chase zigzags by 30 degrees and faces its target.
            bm.behaviors[behavior_Follow].zigs = true;
            bm.behaviors[behavior_Follow].zig_degrees = 30f;
            bm.behaviors[behavior_Follow].look_at_target = true;
            // Chase checks direction and target every 0.4.
            bm.behaviors[behavior_Follow].direction_check_cooldown = 0.4f;
            bm.behaviors[behavior_Follow].target_check_cooldown = 0.4f;
            // Chase has preferred and minimum distance both 6 and maximum 7, so it keeps a band
            // from 6 to 7. The strafe flag is set for when it sits at the preferred distance.
            bm.behaviors[behavior_Follow].preferred_distance = 6.0f;
            bm.behaviors[behavior_Follow].minimum_distance = 6.0f;
            bm.behaviors[behavior_Follow].maximum_distance = 7.0f;
            bm.behaviors[behavior_Follow].strafe_if_in_preffered_distance = true;

            // When Chase ends, control passes to Wander.
            bm.behaviors[behavior_Follow].next_behavior = behavior_Wander;

            Globals.RandomIntBetween(6, 13);

            // With this flag, Chase can end once it is inside its 6 to 7 band, which hands control
            // to Wander.
            bm.behaviors[behavior_Follow].ends_if_inside_range_bound = true;




            // Wander enables both the closest-hostile and the random-point options for new
            // targets, and it does not face its target.
            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].new_target_random_point = true;
            bm.behaviors[behavior_Wander].look_at_target = false;
            // Wander checks targets every 3.0 and direction every 2.0, slower than Chase's 0.4.
            bm.behaviors[behavior_Wander].target_check_cooldown = 3.0f;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 2.0f;
            bm.behaviors[behavior_Wander].next_behavior = behavior_Follow;
            // Wander ends at time 6.0 and returns to Chase. Chase has no time limit set here and
            // ends only through its range bound.
            bm.behaviors[behavior_Wander].ends_at_time = 6.0f;
        }

        public override void InitDropTable()
        {
            // The table is cleared first, so calling this again rebuilds it instead of stacking
            // duplicate entries.
            ClearDropTable();
            // The first argument of each entry is 5, 5 and 10 here. One rune entry is fixed to
            // Air, and the other uses default rune data.
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Air));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData());
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            // Champion entries are added on top of the base three, not in their place. They bring
            // combiner drops (arguments 3 and 2, the latter with 40) and an Earth rune that normal
            // mages never drop.
            if (is_champion)
            {
                drop_table.AddEntry(10, DropTable.DropCombiner, 3);
                drop_table.AddEntry(40, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Air));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(Utilities.Enums.Runes.Earth));
                drop_table.AddEntry(5, DropTable.DropHealthpack);

            }
        }

        public override void Update(RunersTime time)
        {
            // The range moves by 0.2 per update and turns around after crossing 55 or reaching 50.
            // The step still applies on the turning update, so it overshoots by one step. For
            // example, going up from 55.2 it flips but still adds, reaching 55.4. Going down it
            // flips at 50.0 but still subtracts, reaching 49.8. The pace is tied to the update
            // rate.
            if (lightFlickerUp)
            {
                if (light.Range > 55f)
                {
                    lightFlickerUp = false;
                }
                light.Range = light.Range + 0.2f;
            }
            else
            {
                if (light.Range <= 50f)
                {
                    lightFlickerUp = true;
                }
                light.Range = light.Range - 0.2f;
            }

            // The pulse is applied before base.Update, so the base update already sees this
            // update's light range.
            base.Update(time);
        }
    }
}
