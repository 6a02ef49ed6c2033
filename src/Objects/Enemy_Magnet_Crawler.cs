/*
 * Defines a bug-type enemy that walks along walls, clockwise for a random duration drawn between 7
 * and 20 and then counterclockwise for another, looping without end, while casting Fatal
 * Attraction and dealing melee damage on contact. The constructor sets stats, LoadContent loads
 * sounds, eight directional walk animations and the physics body with its collision handlers, and
 * LoadBehaviors builds the two-behavior loop whose callbacks re-roll each leg's length. Update
 * adds a throttled walking sound on top of the base update, and InitDropTable fills the loot table
 * with extra entries for champions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics;
using Runers;
using Runers.Objects.Buffs;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Magnet_Crawler : Enemy
    {
        /// <summary>
        /// Indices returned by bm.AddBehavior; they index bm.behaviors and only mean something
        /// after LoadBehaviors has run.
        /// </summary>
        private int behavior_Hug_Clock;
        private int behavior_Hug_Counter;
        private int spell_0_Spell_FatalAttraction;

        /// <summary>
        /// Sound handle from RegisterSEMSoundEffect; stays -1 until LoadContent registers the walk
        /// clip.
        /// </summary>
        int s_walk = -1;
        /// <summary>
        /// Game time of the last walking sound; Update plays the next only once 0.09 seconds have
        /// passed since it.
        /// </summary>
        TimeSpan last_sound_time = TimeSpan.Zero;

        #region Creation

        public Enemy_Magnet_Crawler(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Magnet Crawler";
            unique_object_id = 57;

            base_move_speed = 30;
            base_hp = 24;
            base_density = 11f;
            damage = 1;
            body_size = 0.55f; // Radius
            xp = 3;

            entity_type = EntityType.Bug;

            // Pushing the first timestamp forward by a random amount staggers the walk sounds of
            // crawlers created at the same moment.
            last_sound_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Globals.RandomFloat(0.09f));
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_walk = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_walk");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_die1");
            s_die_volume = 0.7f;

            // All three hit slots load the same clip, so OnHitSoundFunction3 plays the same sound
            // whichever slot it uses.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit_volume = 0.7f;

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_attack");
            s_attack_volume = 0.7f;

            // Each compass direction takes one row of the 32x32 sheet and cycles its first three
            // columns; rows run from down at 0 round through downright, right, upright, up, upleft
            // and left to downleft at 7.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_magnet", 32, 32, 3, 8,
                new Point(0, 0),
                new Point(1, 0),
                new Point(2, 0));
            utm.SetSpeed(texture_down, 0.85f);
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_magnet", 32, 32, 2, 8,
                new Point(0, 7),
                new Point(1, 7),
                new Point(2, 7));
            utm.SetSpeed(texture_downleft, 0.85f);
            utm.SetLoopBehavior(texture_downleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downleft].use_movement_multiplier = true;

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_magnet", 32, 32, 2, 8,
                new Point(0, 6),
                new Point(1, 6),
                new Point(2, 6));
            utm.SetSpeed(texture_left, 0.85f);
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_magnet", 32, 32, 2, 8,
                new Point(0, 5),
                new Point(1, 5),
                new Point(2, 5));
            utm.SetSpeed(texture_upleft, 0.85f);
            utm.SetLoopBehavior(texture_upleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upleft].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_magnet", 32, 32, 2, 8,
                new Point(0, 4),
                new Point(1, 4),
                new Point(2, 4));
            utm.SetSpeed(texture_up, 0.85f);
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_magnet", 32, 32, 2, 8,
                new Point(0, 3),
                new Point(1, 3),
                new Point(2, 3));
            utm.SetSpeed(texture_upright, 0.85f);
            utm.SetLoopBehavior(texture_upright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upright].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_magnet", 32, 32, 2, 8,
                new Point(0, 2),
                new Point(1, 2),
                new Point(2, 2));
            utm.SetSpeed(texture_right, 0.85f);
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_magnet", 32, 32, 2, 8,
                new Point(0, 1),
                new Point(1, 1),
                new Point(2, 1));
            utm.SetSpeed(texture_downright, 0.85f);
            utm.SetLoopBehavior(texture_downright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downright].use_movement_multiplier = true;

            utm.SetStandardAnimation(0);

            // Function pointers
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction1;
            // The eight-direction picker matches the eight animations registered above.
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The collision handlers hang off the body this creates, so they must be attached
            // after it.
            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // Behaviors
            behavior_Hug_Clock = bm.AddBehavior();
            behavior_Hug_Counter = bm.AddBehavior();

            // Spells
            spell_0_Spell_FatalAttraction = bm.AddSpell(new Spell_FatalAttraction(this, false, -1), 1.0f, 7.0f, -1.0f, 10.0f, 0f, 1f, null);

            // Behavior settings
            int rand_timer = Globals.RandomIntBetween(7, 20);

            // Only Hug Clock gets a starting duration here; Hug Counter's ends_at_time is set only
            // through RandomCounterTime, its arriving callback.
            bm.behaviors[behavior_Hug_Clock].ends_at_time = rand_timer;
            bm.behaviors[behavior_Hug_Clock].title = "Hug Clock";
            bm.behaviors[behavior_Hug_Clock].hugs_walls_destructibles = true;
            // Only Hug Clock sets hugs_walls_clockwise; apart from title, timing and callback it
            // is the only setting that differs between the two legs.
            bm.behaviors[behavior_Hug_Clock].hugs_walls_clockwise = true;
            bm.behaviors[behavior_Hug_Clock].look_at_target = false;
            bm.behaviors[behavior_Hug_Clock].direction_check_cooldown = 0.1f;
            // Each behavior names the other as next_behavior, so the crawler alternates between
            // them without end.
            bm.behaviors[behavior_Hug_Clock].next_behavior = behavior_Hug_Counter;
            // The callback re-rolls this behavior's own duration, so each clockwise leg gets a
            // fresh random length.
            bm.behaviors[behavior_Hug_Clock].arriving_callback = RandomClockTime;

            bm.behaviors[behavior_Hug_Counter].title = "Hug Counter";
            bm.behaviors[behavior_Hug_Counter].look_at_target = false;
            bm.behaviors[behavior_Hug_Counter].next_behavior = behavior_Hug_Clock;
            bm.behaviors[behavior_Hug_Counter].hugs_walls_destructibles = true;
            bm.behaviors[behavior_Hug_Counter].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Hug_Counter].arriving_callback = RandomCounterTime;
        }

        /// <summary>
        /// Champion crawlers get no extra spell; only their drop table changes.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
        }

        #endregion

        #region Misc

        /// <summary>
        /// Ignores the Behavior argument and writes straight to the Hug Clock slot, drawing a new
        /// duration between 7 and 20.
        /// </summary>
        void RandomClockTime(Utilities.Behavior b = null)
        {
            int rand_timer = Globals.RandomIntBetween(7, 20);

            bm.behaviors[behavior_Hug_Clock].ends_at_time = rand_timer;
        }

        /// <summary>
        /// Same as RandomClockTime, for the Hug Counter slot.
        /// </summary>
        void RandomCounterTime(Utilities.Behavior b = null)
        {
            int rand_timer = Globals.RandomIntBetween(7, 20);

            bm.behaviors[behavior_Hug_Counter].ends_at_time = rand_timer;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The walk sound plays only while the body exists, DistanceToCamera() is below 30 and
            // 0.09 seconds have passed; if updates run at 60 per second that is about every sixth
            // frame.
            if (body != null && DistanceToCamera() < 30 && (uber_Misc.has_time_expired(0.09f, last_sound_time, time)))
            {
                // Stamping the current time restarts the 0.09-second wait.
                last_sound_time = time.gameTime;

                screen_source.PlaySEMSoundEffect(body.Position, s_walk, 0.15f, 1);
            }
        }

        #endregion



        #region Drops

        public override void InitDropTable()
        {
            // Clearing first keeps a repeated call from stacking duplicate entries.
            ClearDropTable();
            // Every crawler gets these three entries: rune data 1 at 2, rune data 0 at 3 and a
            // health pack at 7.
            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            // is_champion must already be set when this runs, or a champion misses its four extra
            // entries.
            if (is_champion == true)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }

        #endregion
    }
}
