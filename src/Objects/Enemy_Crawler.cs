/*
 * A small bug enemy that hugs walls and destructibles and hurts on contact. The constructor sets
 * its stats. LoadContent registers particles, sounds and eight directional walk animations, then
 * creates the body, which has to exist before the melee collision and separation handlers are
 * attached. LoadBehaviors gives it a single hugging behavior and no spells. Update adds a
 * throttled walking sound while it is near the camera, and InitDropTable builds its loot, with
 * extra entries for champions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using Runers.Objects.Spells;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Crawler : Enemy
    {
        #region Fields
        /// <summary>
        /// Index returned by bm.AddBehavior in LoadBehaviors, used to reach that behavior's
        /// settings in bm.behaviors.
        /// </summary>
        int behavior_Hug;
        /// <summary>
        /// Sound handle that stays -1 until LoadContent registers the walk clip; Update plays
        /// whatever handle it holds.
        /// </summary>
        int s_walk = -1;
        /// <summary>
        /// Game time of the last walk sound. Update compares it with the current time so the sound
        /// plays at most once per 0.09 s interval.
        /// </summary>
        TimeSpan last_sound_time = TimeSpan.Zero;
        #endregion
        #region Initialization
        public Enemy_Crawler(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Crawler";
            unique_object_id = 56;
            base_move_speed = 30;
            base_hp = 10;
            base_density = 10;
            damage = 1;
            body_size = 0.4f;
            xp = 2;
            entity_type = Utilities.Enums.EntityType.Bug;

            // Starts the walk-sound timer at now plus a random offset from
            // Globals.RandomFloat(0.09f). Crawlers created in the same frame therefore get
            // different starting points for their 0.09 s walk-sound interval.
            last_sound_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Globals.RandomFloat(0.09f));
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // The crawler has no spells; its damage comes through the contact handlers attached at
            // the end of this method.
            spells = new List<Spell>();

            s_walk = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_walk");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_die1");
            s_die_volume = 0.7f;

            // All three hit slots register the same clip, so OnHitSoundFunction3 plays
            // crawler_hurt1 whichever slot it uses.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit_volume = 0.7f;

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_attack");
            s_attack_volume = 0.7f;

            // The eight walk animations come from one sheet of 32x32 frames, one row per facing,
            // each using columns 0-2: row 0 down, 1 down-right, 2 right, 3 up-right, 4 up, 5
            // up-left, 6 left, 7 down-left. Every facing gets speed 0.85, Reverse looping and
            // use_movement_multiplier, so changing one alone makes that facing animate differently
            // from the others.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 3, 8,
                new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, 0.85f);
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_downleft, 0.85f);
            utm.SetLoopBehavior(texture_downleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downleft].use_movement_multiplier = true;

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_left, 0.85f);
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_upleft, 0.85f);
            utm.SetLoopBehavior(texture_upleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upleft].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 0.85f);
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_upright, 0.85f);
            utm.SetLoopBehavior(texture_upright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upright].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, 0.85f);
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_downright, 0.85f);
            utm.SetLoopBehavior(texture_downright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downright].use_movement_multiplier = true;

            utm.SetStandardAnimation(0);

            // These delegates pick the 8-direction texture update to match the eight animations
            // above, single-clip die and attack sounds, and the standard contact attack.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            die_sound_function = new DieSoundFunction(DieSoundFunction1);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction8D);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandard);
            // CreateStandardBody supplies the body that the next two lines subscribe to, so it has
            // to run before them.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            // Only this one behavior is added, and no spells, so the behavior manager has just the
            // hug behavior to run.
            behavior_Hug = bm.AddBehavior();
            
            bm.behaviors[behavior_Hug].title = "Hug";
            // The behavior follows walls and destructible objects, rechecks its direction every
            // 0.1 s and does not turn to face its target.
            bm.behaviors[behavior_Hug].hugs_walls_destructibles = true;
            bm.behaviors[behavior_Hug].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Hug].look_at_target = false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The walk sound plays only while the body exists, DistanceToCamera is under 30, and
            // uber_Misc.has_time_expired reports 0.09 s since last_sound_time. For example, if the
            // last step played at 5.00 s, the next one becomes possible once the clock passes 5.09
            // s.
            if (body != null && DistanceToCamera() < 30 && uber_Misc.has_time_expired(0.09f, last_sound_time, time) == true)
            {
                last_sound_time = time.gameTime;
                // The sound plays at the body's position at volume 0.15. The timestamp is updated
                // just before, so the next step waits a full interval.
                screen_source.PlaySEMSoundEffect(body.Position, s_walk, 0.15f, 1);
            }
        }
        #endregion

        public override void InitDropTable()
        {
            // Clearing first lets repeated calls rebuild the table instead of stacking duplicate
            // entries.
            ClearDropTable();

            // Every crawler gets these base entries: runes built from RuneDropperData(1) and
            // RuneDropperData(0), and a health pack, with first arguments 2, 3 and 7.
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);//health

            // Champions keep the base entries and get these added on top: a combiner entry with
            // argument 2, further rune entries of types 0 and 2, and a second health pack entry.
            if (is_champion == true)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
