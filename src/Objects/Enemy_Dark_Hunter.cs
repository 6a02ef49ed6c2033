/*
 * Runs an enemy with a single Chase-titled behavior holding two spells, four-direction walk, cast
 * and hurt animations cut from one sprite sheet, and a light-dousing effect. Every 2 seconds of
 * game time, Update picks a random other enemy in the current room whose light is on. It switches
 * that light off, records the enemy in light_disbleds and fades the screen to black. Die walks
 * that list and switches the recorded lights back on before running the base death logic, so
 * lights this enemy put out come back when it dies.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FarseerPhysics.Factories;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    class Enemy_Dark_Hunter : Enemy
    {
        // userIDs
        int behavior_Wander;

        // spell userIDs
        int spell_0_HexBlast;
        int spell_1_Soul_Steal;

        /// <summary>
        /// Enemies whose lights this hunter switched off, kept so Die can turn them back on.
        /// </summary>
        List<Enemy> light_disbleds;

        /// <summary>
        /// Game time of the last light search in Update; it is reset whether or not a light was
        /// found.
        /// </summary>
        TimeSpan last_time_check = TimeSpan.Zero;

        public Enemy_Dark_Hunter(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryDarkHunterName;
            unique_object_id = 106;
            base_move_speed = 35;
            base_hp = 39;
            base_density = 1;
            body_size = 0.5f;
            xp = 10;

            entity_type = Enums.EntityType.Beast;
            light_disbleds = new List<Enemy>();
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_hit_volume = 0.085f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;

            // Three hit and three die sounds, matching OnHitSoundFunction3 and DieSoundFunction3
            // set below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");

            // walking
            texture_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/hunter/hunter_dark"
                , 32, 0, 48, 0, 4, 11
                , new Vector2(16, 26)
                , new Point(0, 2)
                , new Point(1, 2)
                , new Point(2, 2)
            );
            // Sheet rows map to directions. Walking uses row 1 down, 2 left, 3 right and 4 up, and
            // casting uses row 5 down, 6 left, 7 right and 8 up. Both cycle columns 0 to 2. Row 9
            // holds single hurt frames at columns 0 to 3: down, right, left, up.
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/hunter/hunter_dark"
                , 32, 0, 48, 0, 4, 11
                , new Vector2(16, 26)
                , new Point(0, 4)
                , new Point(1, 4)
                , new Point(2, 4)
            );
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/hunter/hunter_dark"
                , 32, 0, 48, 0, 4, 11
                , new Vector2(16, 26)
                , new Point(0, 1)
                , new Point(1, 1)
                , new Point(2, 1)
            );
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/hunter/hunter_dark"
                , 32, 0, 48, 0, 4, 11
                , new Vector2(16, 26)
                , new Point(0, 3)
                , new Point(1, 3)
                , new Point(2, 3)
            );
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // hit
            texture_cast_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/hunter/hunter_dark"
                , 32, 0, 48, 0, 4, 11
                , new Vector2(16, 26)
                , new Point(0, 8)
                , new Point(1, 8)
                , new Point(2, 8)
            );
            // Cast animations get no SetSpeed call, unlike the walk cycles at 0.35.
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/hunter/hunter_dark"
                , 32, 0, 48, 0, 4, 11
                , new Vector2(16, 26)
                , new Point(0, 7)
                , new Point(1, 7)
                , new Point(2, 7)
            );
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/hunter/hunter_dark"
                , 32, 0, 48, 0, 4, 11
                , new Vector2(16, 26)
                , new Point(0, 5)
                , new Point(1, 5)
                , new Point(2, 5)
            );
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/hunter/hunter_dark"
                , 32, 0, 48, 0, 4, 11
                , new Vector2(16, 26)
                , new Point(0, 6)
                , new Point(1, 6)
                , new Point(2, 6)
            );
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            texture_hurt_left = utm.RegisterAnimation(
               screen_source.ScreenManager,
               "enemies/hunter/hunter_dark"
               , 32, 0, 48, 0, 4, 11
               , new Vector2(16, 26)
               , new Point(2, 9)
            );
            // Each hurt animation is a single frame given SetPause 10.
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(
               screen_source.ScreenManager,
               "enemies/hunter/hunter_dark"
               , 32, 0, 48, 0, 4, 11
               , new Vector2(16, 26)
               , new Point(3, 9)
            );
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(
               screen_source.ScreenManager,
               "enemies/hunter/hunter_dark"
               , 32, 0, 48, 0, 4, 11
               , new Vector2(16, 26)
               , new Point(0, 9)
            );
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(
               screen_source.ScreenManager,
               "enemies/hunter/hunter_dark"
               , 32, 0, 48, 0, 4, 11
               , new Vector2(16, 26)
               , new Point(1, 9)
            );
            utm.SetPause(texture_hurt_right, 10);

            // Starts on the down-facing walk animation.
            utm.SetStandardAnimation(texture_down);

            // The 4D texture functions pair with the four directional sets registered above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            CreateStandardBody();
        }
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();

            // Both spells use identical AddSpell settings; this LoadBehaviors adds nothing to the
            // behavior's can_shoot_spells.
            spell_0_HexBlast = bm.AddSpell(new Spell_HexBlast(this, false, -1), 1, 1, -1, -1, 0, 1, null);
            spell_1_Soul_Steal = bm.AddSpell(new Spell_Soul_Steal(this, false, -1), 1, 1, -1, -1, 0, 1, null);

            bm.behaviors[behavior_Wander].title = "Chase";
            // Despite the Wander name, the behavior is titled Chase, and preferred_distance 12
            // with a 0.5 s direction check are its only settings.
            bm.behaviors[behavior_Wander].preferred_distance = 12;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 0.5f;
        }
        public override void LoadChampionBehaviors()
        {
            // nothing special to change
        }
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1)); // 2% Earth Rune
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0)); // 3% Fire Rune
            drop_table.AddEntry(7, DropTable.DropHealthpack); // 7% healthpack

            // Champions keep the three base entries and gain four more.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        public override void Die(Hittable killer = null)
        {
            // Once remove_me is set, the whole method is skipped, so a later call neither restores
            // lights again nor repeats base.Die.
            if (!remove_me)
            {
                foreach (Enemy e in light_disbleds)
                {
                    // A recorded enemy may be null or have no light by now, so both are checked;
                    // setting a light that is already on again is harmless.
                    if (e != null && e.light != null)
                    {
                        e.light.IsOn = true;
                    }
                }

                base.Die(killer);
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Runs at most once per 2 s of game time.
            if (UberLibrary.uber_Misc.has_time_expired(2, last_time_check, time))
            {
                // The timestamp is updated before the search, so a round that finds no lit enemy
                // still waits the full 2 s before the next try.
                last_time_check = time.gameTime;

                // The room's list is copied before shuffling, so the room keeps its own order
                // while the pick is random. Find returns the first match in shuffled order,
                // skipping this hunter, enemies without a light, and lights already off. For
                // example, with A and C lit and B dark, the shuffle decides whether A or C is
                // doused, and B is never chosen.
                List<Enemy> list = new List<Enemy>(screen_source.current_room.enemies);
                UberLibrary.uber_Misc.ShuffleList<Enemy>(ref list);
                Enemy next = list.Find(e => e != this && e.light != null && e.light.IsOn == true);

                // When no other lit enemy remains, nothing is doused and no fade plays.
                if (next != null && next.light != null)
                {
                    next.light.IsOn = false;
                    // An enemy is added only while its light is on, but it could be added again if
                    // something relights it and it is picked later.
                    light_disbleds.Add(next);

                    // Each douse fades the screen in from black with 60 as the fade value.
                    screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 60, DataLoader.UI_white_pixel, Color.Black, 0);
                }
            }
        }
    }
}
