/*
 * Defines a ranged fire-casting enemy built on the shared Enemy base. The constructor sets fixed
 * stats and attaches a light. LoadContent registers sounds and directional sprite animations from
 * one sheet, then hands the base class delegates that pick sounds and textures before creating the
 * physics body. LoadBehaviors sets up a casting spell and two behaviors that hand control back and
 * forth: one keeps the mage near a target, the other roams. Update makes the light's range pulse
 * before running the base update.
 */
using System;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Krypton;
using Krypton.Lights;
using UberLibrary;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    /// <summary>
    /// A novice Fire mage that keeps its distance, casts kindle spells and meanders around
    /// </summary>
    class Enemy_NoviceFireMage : Enemy
    {
        /// <summary>
        /// Indices returned by bm.AddBehavior; they are used both to configure each behavior and to
        /// point one behavior at the other through next_behavior.
        /// </summary>
        private int behavior_Follow;
        private int behavior_Wander;

        /// <summary>
        /// Sets only fixed stats and the light here; textures, sounds and the body are created
        /// later in LoadContent, so they are not yet available during construction.
        /// </summary>
        public Enemy_NoviceFireMage(ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Novice Fire Mage";
            unique_object_id = 2;
            base_move_speed = 20.0f;
            base_hp = 17.0f;
            base_density = 1.0f;
            body_size = 0.5f;
            xp = 5.0f;

            entity_type = Utilities.Enums.EntityType.RunicMage;

            // The 50 passed here matches the lower bound of the flicker loop in Update, so the
            // pulse starts from this light's initial size.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.LightPink, 1.0f, 1.0f, ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            base.LoadContent();
           
            // Each Register call stores a handle on the screen; the s_die and s_hit handles are
            // later picked by the DieSoundFunction3 and OnHitSoundFunction3 delegates assigned
            // below.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;
            
            // All animations come from the same sprite sheet with identical layout arguments and a
            // (14, 32) origin; only the frame coordinates differ. Walking uses frames 0 to 2 at
            // second coordinate 5 for left, 7 for up, 4 for down and 6 for right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(0, 5),
                new Point(1, 5),
                new Point(2, 5));
            // Each walking cycle gets the same speed, reverse looping and the movement multiplier,
            // so the four directions animate alike when the mage turns.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(0, 7),
                new Point(1, 7),
                new Point(2, 7));
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(0, 4),
                new Point(1, 4),
                new Point(2, 4));
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(0, 6),
                new Point(1, 6),
                new Point(2, 6));
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Hurt poses are single frames at second coordinate 8, one per direction, each held
            // with a pause of 10.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(1, 8));
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(3, 8));
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(0, 8));
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(2, 8));
            utm.SetPause(texture_hurt_right, 10);

            // Cast poses are single frames at second coordinate 9 and get a pause of 20, twice
            // that of the hurt poses.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(3, 9));
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(2, 9));
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(0, 9));
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/novice_fire_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Vector2(14, 32),
                new Point(1, 9));
            utm.SetPause(texture_cast_left, 20);

            // The downward walk is set as the default animation, so the mage faces down until a
            // direction update chooses another texture.
            utm.SetStandardAnimation(texture_down);

            // These base-class hooks are the 3-sound and 4-direction variants, matching the three
            // die and hit sounds and the four directional texture sets registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            // Called last so the body is built after every stat and handle it may need has been
            // set.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // The mage's only spell; the BehaviorManager owns when it is cast, using the numeric
            // arguments given here.
            bm.AddSpell(new Spell_Kindle(this, false, -1), 1, 1.5f, -1, -1, 0, 1.0f);

            // The order of these two calls fixes the indices used below; Chase and Wander each
            // name the other as next_behavior, forming a two-state loop.
            behavior_Follow = bm.AddBehavior();
            behavior_Wander = bm.AddBehavior();

            bm.behaviors[behavior_Follow].title = "Chase";
            // Chase approaches with 30-degree zigzags and re-checks direction and target every
            // 0.1, far more often than Wander's 2 and 0.3.
            bm.behaviors[behavior_Follow].zigs = true;
            bm.behaviors[behavior_Follow].zig_degrees = 30;
            bm.behaviors[behavior_Follow].look_at_target = true;
            bm.behaviors[behavior_Follow].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Follow].target_check_cooldown = 0.1f;
            // Preferred and minimum distance are both 9 with a maximum of 10, giving a narrow 9 to
            // 10 band. Together with strafing and ends_if_inside_range_bound, Chase ends once that
            // band is reached and control passes to Wander.
            bm.behaviors[behavior_Follow].preferred_distance = 9.0f;
            bm.behaviors[behavior_Follow].minimum_distance = 9.0f;
            bm.behaviors[behavior_Follow].maximum_distance = 10.0f;
            bm.behaviors[behavior_Follow].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_Follow].next_behavior = behavior_Wander;
            int time_to_wander = Globals.RandomIntBetween(6,13);
            bm.behaviors[behavior_Follow].ends_if_inside_range_bound = true;

            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].target_check_cooldown = 0.3f;
            // Wander picks a random direction only every 2 but still faces the closest hostile, so
            // the mage keeps aiming while it roams.
            bm.behaviors[behavior_Wander].direction_check_cooldown = 2;
            bm.behaviors[behavior_Wander].next_behavior = behavior_Follow;
            time_to_wander = Globals.RandomIntBetween(3, 8);
            // The roaming duration is rolled once here, when behaviors are loaded, not on each
            // entry into Wander.
            bm.behaviors[behavior_Wander].ends_at_time = time_to_wander;
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking duplicate entries in the table.
            ClearDropTable();

            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);

            // Champions add these entries to the normal three rather than replacing them, so they
            // can still drop everything a regular mage can.
            if (is_champion)
            {
                drop_table.AddEntry(10, DropTable.DropCombiner, 3);

                drop_table.AddEntry(40, DropTable.DropCombiner, 2);

                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(1));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));

                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        public override void Update(RunersTime time)
        {
            // Each update moves the range by 0.2. Starting up from 50, it climbs until it exceeds
            // 55; the flag flips, but that same pass still adds 0.2. It then falls until it
            // reaches 50 or less, where the last step takes it to about 49.8. The result is a
            // pulse of roughly 50 to 55.2 driven by frame count, not elapsed time.
            if (lightFlickerUp)
            {
                if (light.Range > 55.0f)
                {
                    lightFlickerUp = false;
                }

                light.Range += 0.2f;
            }
            else
            {
                if (light.Range <= 50.0f)
                {
                    lightFlickerUp = true;
                }

                light.Range -= 0.2f;
            }
            // The base update runs after the light change, so whatever it does with the light sees
            // this frame's range.
            base.Update(time);
        }
    }
}
