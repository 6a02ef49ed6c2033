/*
 * Defines a spell-casting enemy. The constructor sets its stats and a light. LoadContent registers
 * its sounds, its walk, hurt and cast animations, and its physics body. LoadBehaviors gives it a
 * single bolt spell and two behaviors that hand control to each other: a chase that ends once the
 * target is within range, and a wander of random length. InitDropTable builds its loot entries,
 * with extras for champions, and each Update swings the light's range up and down before the base
 * enemy update runs.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Factories;

using Runers.Objects.Spells;
using Runers.Utilities;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_NoviceSpeedMage : Enemy
    {
        /// <summary>
        /// Indices returned by bm.AddBehavior. Each behavior stores the other's index in
        /// next_behavior, so the two alternate.
        /// </summary>
        int behavior_Follow;
        int behavior_Wander;

        public Enemy_NoviceSpeedMage(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = "Novice Speed Mage";
            this.unique_object_id = 4;

            this.base_move_speed = 23.0f;
            this.base_hp = 17;
            this.base_density = 1;

            this.body_size = .5f;

            this.xp = 5;

            this.entity_type = Enums.EntityType.RunicMage;

            // The light starts at range 50, which is the lower bound of the flicker in Update, so
            // the range climbs from there toward about 55.
            LoadLight(screen_source, screen_source.mLightTexture, 50, Color.LightYellow, 1f, 1f, Krypton.Lights.ShadowType.Illuminated, true);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // There are three death and three hit sounds because DieSoundFunction3 and
            // OnHitSoundFunction3, hooked up below, use the s_die1..3 and s_hit1..3 slots.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");

            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            // This volume applies to the death sounds. s_hit_volume below sets the grunts
            // separately.
            s_die_volume = .8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");

            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = .8f;

            /******** TEXTURES ********/

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 5), 
                new Point(1, 5), 
                new Point(2, 5) });
            // All four walk animations take three frame points from the same sprite sheet with the
            // same frame layout and origin (14, 32), and differ only in the second coordinate of
            // their points. Speed, loop behavior and the movement multiplier are set identically
            // on each.
            utm.SetSpeed(texture_left, .55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 7), 
                new Point(1, 7), 
                new Point(2, 7)});
            utm.SetSpeed(texture_up, .55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 4), 
                new Point(1, 4), 
                new Point(2, 4)});
            utm.SetSpeed(texture_down, .55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 6), 
                new Point(1, 6), 
                new Point(2, 6)});
            utm.SetSpeed(texture_right, .55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            //Hurt textures
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(1, 8) });
            // Each hurt animation is a single frame held by SetPause. Each cast animation below is
            // held for 20, twice the hurt pause of 10.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(2, 8)});
            utm.SetPause(texture_hurt_right, 10);

            //Casting textures
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_speed_mage/novice_speed_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[] { 
                new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk is the default animation until a direction update picks
            // another.
            utm.SetStandardAnimation(texture_down);

            // These delegates select the variants that match what was registered above: the 3
            // versions use three sound slots, and the 4D versions pick among the left, up, down
            // and right animations, including the cast set used by spell_cast_texture_function.
            on_hit_sound_function = this.OnHitSoundFunction3;
            on_hit_texture_function = this.OnHitTextureFunction4D;
            spell_cast_texture_function = this.SpellCastTextureFunction4D;
            update_direction_texture_function = this.UpdateDirectionTextureFunction4D;
            die_sound_function = this.DieSoundFunction3;

            // The body is created last, after the constructor has set body_size to .5.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
        {
            // A fresh BehaviorManager replaces any earlier one, so calling this again does not
            // stack spells or behaviors.
            bm = new BehaviorManager();

            // The kinetic bolt is the only spell this enemy has. The numeric arguments go to
            // AddSpell as they stand.
            bm.AddSpell(new Runers.Objects.Spells.Spell_KineticBolt(this, false, -1), 1.0f, 1.5f, -1, -1, 0.0f, 1.0f);

            // Follow is added before Wander, so it gets the lower index. Both indices must exist
            // before either next_behavior is set.
            behavior_Follow = bm.AddBehavior();
            behavior_Wander = bm.AddBehavior();

            bm.behaviors[behavior_Follow].title = "Chase";
            bm.behaviors[behavior_Follow].zigs = false;
            bm.behaviors[behavior_Follow].look_at_target = true;
            bm.behaviors[behavior_Follow].direction_check_cooldown = .1f;
            bm.behaviors[behavior_Follow].target_check_cooldown = .1f;
            // The preferred distance of 13 sits inside the 4..14 band. Because
            // ends_if_inside_range_bound is true, the chase ends once the mage is inside that band
            // and hands off to Wander.
            bm.behaviors[behavior_Follow].preferred_distance = 13f;
            bm.behaviors[behavior_Follow].minimum_distance = 4f;
            bm.behaviors[behavior_Follow].maximum_distance = 14f;
            bm.behaviors[behavior_Follow].next_behavior = behavior_Wander;
            int temp_time = Globals.RandomIntBetween(6, 13);
            bm.behaviors[behavior_Follow].ends_if_inside_range_bound = true;

            bm.behaviors[behavior_Wander].title = "Wander";
            // Wander moves in random directions but still picks the closest hostile as its target,
            // so look_at_target keeps facing it while wandering.
            bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_Wander].look_at_target = true;
            bm.behaviors[behavior_Wander].target_check_cooldown = .3f;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 1.0f;
            bm.behaviors[behavior_Wander].next_behavior = behavior_Follow;
            // The wander length is drawn once, each time behaviors load, so every mage keeps its
            // own fixed wander time for that run instead of rolling a new one per cycle.
            temp_time = Globals.RandomIntBetween(2, 9);
            bm.behaviors[behavior_Wander].ends_at_time = temp_time;
        }

        public override void InitDropTable()
        {
            // Clearing first means rebuilding the table, for example after is_champion changes,
            // does not duplicate entries.
            this.ClearDropTable();

            // The first argument is the entry's chance value. Every enemy of this type has these
            // three entries.
            drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10.0f, DropTable.DropHealthpack);

            // Champions get five extra entries on top of the base three. RuneDropperData(0) then
            // appears twice, at 5 and 10.
            if (is_champion)
            {
                drop_table.AddEntry(25.0f, DropTable.DropCombiner, 3);
                drop_table.AddEntry(25.0f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
            }
        }

        /// <summary>
        /// The flicker runs once per Update. The bound is checked before the step, so the range
        /// overshoots by one step. Rising from 50 at .2 per update, it first reads above 55 at
        /// about 55.2, flips direction, and still adds once to about 55.4. Falling, it flips when
        /// it reads 50 or less and then subtracts once more, to about 49.8. The speed depends on
        /// how often Update is called, not on elapsed time.
        /// </summary>
        public override void Update(RunersTime time)
        {
            if (lightFlickerUp)
            {

                if (light.Range > 55f)
                {
                    lightFlickerUp = false;
                }

                light.Range += .2f;
            }
            else
            {
                if (light.Range <= 50f)
                {
                    lightFlickerUp = true;
                }

                light.Range -= .2f;
            }
            // The base update runs after the light change, so it sees this frame's range.
            base.Update(time);
        }
    }
}
