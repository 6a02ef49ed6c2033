/*
 * Defines a crawler enemy. The constructor sets its base stats; LoadContent registers its sounds,
 * eight directional walking animations, hook functions and physics body; LoadBehaviors builds a
 * four-step behavior loop. In that loop, Hug (wall hugging) runs for a set time, Go To Point heads
 * to a random room point, Stone is cast at an object of the crawler's own type, and Enchant is
 * cast on a Destructible before control returns to Hug. Update adds a throttled walk sound on top
 * of the base update. InitDropTable rebuilds the loot entries, adding extras for champions.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Hellfire_Crawler : Enemy
    {
        // Behavior holders
        int behavior_Hug;
        /// <summary>
        /// Each behavior field holds the index returned by bm.AddBehavior in LoadBehaviors and is
        /// only valid after that call; the indices link behaviors through their next-behavior
        /// settings.
        /// </summary>
        int behavior_RandomPoint;
        int behavior_Stone;
        int behavior_Enchant;

        // Spell holders
        int spell_Stone;
        /// <summary>
        /// Spell indices come from bm.AddSpell and are used both to reach bm.spells entries and to
        /// fill each behavior's can_shoot_spells list.
        /// </summary>
        int spell_Hellfire;

        // Sounds
        int s_walk = -1;


        // Timers
        TimeSpan last_sound_time = TimeSpan.Zero;


        /// <summary>
        /// Only sets base stats; sounds, animations and the physics body come from LoadContent, and
        /// behaviors come from LoadBehaviors.
        /// </summary>
        public Enemy_Hellfire_Crawler(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Starting vars (using Init as placeholders)
            name = (string)GameText.BeastiaryLibraryHellfireCrawlerName;
            unique_object_id = 95;
            base_move_speed = 43;
            base_hp = 25.0f;
            base_density = 10;
            damage = 1;
            body_size = 0.4f;
            xp = 8.0f;
            entity_type = Enums.EntityType.Bug;
        }// end of constructor override



        public override void LoadContent()
        {
            // The base load runs first, before this override registers its own assets and assigns
            // a fresh spell list.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();


            // Enemy sounds
            s_walk = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_walk");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_die1");
            s_die_volume = 0.7f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit_volume = 0.7f;
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_attack");
            s_attack_volume = 0.7f;


            // Animation table
            #region Animation table
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_red",
                32, 32,
                3, 8,
                new Point(0, 0), new Point(1, 0), new Point(2, 0));
            // All eight walk animations share one sheet, a 0.85 speed, reverse looping and
            // movement-scaled playback. Each uses frames at x 0 to 2 with a fixed y: down 0,
            // downright 1, right 2, upright 3, up 4, upleft 5, left 6, downleft 7.
            utm.SetSpeed(texture_down, 0.85f);
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_red",
                32, 32,
                2, 8,
                new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.SetSpeed(texture_downleft, 0.85f);
            utm.SetLoopBehavior(texture_downleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downleft].use_movement_multiplier = true;


            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_red",
                32, 32,
                2, 8,
                new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.SetSpeed(texture_left, 0.85f);
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_red",
                32, 32,
                2, 8,
                new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.SetSpeed(texture_upleft, 0.85f);
            utm.SetLoopBehavior(texture_upleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upleft].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_red",
                32, 32,
                2, 8,
                new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, 0.85f);
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_red",
                32, 32,
                2, 8,
                new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_upright, 0.85f);
            utm.SetLoopBehavior(texture_upright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upright].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_red",
                32, 32,
                2, 8,
                new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_right, 0.85f);
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_red",
                32, 32,
                2, 8,
                new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_downright, 0.85f);
            utm.SetLoopBehavior(texture_downright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downright].use_movement_multiplier = true;
            #endregion

            utm.SetStandardAnimation(0);

            // Setup custom procedures
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction1;

            // The 8D direction function pairs with the eight directional animations registered
            // above.
            update_direction_texture_function = UpdateDirectionTextureFunction8D;

            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The body has to exist before the collision and separation handlers can be attached,
            // so CreateStandardBody must come first.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            // Seeds the walk-sound timer at the current game time plus a random offset from
            // Globals.RandomFloat(0.09f), so crawlers loaded in the same frame do not all pass the
            // 0.09 second check in Update together.
            last_sound_time = screen_source.time.gameTime + TimeSpan.FromSeconds(Globals.RandomFloat(0.09f));

        }// end of load content method

        /// <summary>
        /// Builds a fresh BehaviorManager, so calling it again discards any earlier behaviors and
        /// spells along with their indices.
        /// </summary>
        public override void LoadBehaviors()
        {


            // Setup Behaviors
            bm = new BehaviorManager();

            // All four behaviors are added before any is configured, so each next-behavior link
            // below can name a behavior wherever it sits in the loop, such as Hug pointing to
            // RandomPoint.
            behavior_Hug = bm.AddBehavior();
            behavior_Enchant = bm.AddBehavior();
            behavior_RandomPoint = bm.AddBehavior();
            behavior_Stone = bm.AddBehavior();

            spell_Stone = bm.AddSpell(new Spells.Spell_Stone(this, false, -1), 1, 0, -1, -1, 3, 1, null);
            spell_Hellfire = bm.AddSpell(new Spells.Spell_HellfireEnchantment(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            // With this flag set, the spells a behavior may cast are taken from that behavior's
            // own can_shoot_spells list filled below.
            bm.spells_defined_per_behavior = true;



            bm.behaviors[behavior_Hug].title = "Hug";
            bm.behaviors[behavior_Hug].hugs_walls_mode = HugsWallsDirection.Random;
            bm.behaviors[behavior_Hug].avoids_wall_pillars = false;
            bm.behaviors[behavior_Hug].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Hug].look_at_target = false;
            bm.behaviors[behavior_Hug].avoids_hazards = false;
            // Hug ends at time 2 and hands over to behavior_RandomPoint.
            bm.behaviors[behavior_Hug].ends_at_time = 2;
            bm.behaviors[behavior_Hug].next_behavior = behavior_RandomPoint;


            bm.behaviors[behavior_RandomPoint].title = "Go To Point";
            bm.behaviors[behavior_RandomPoint].new_target_closest_hostile = true;
            bm.behaviors[behavior_RandomPoint].look_at_target = true;
            bm.behaviors[behavior_RandomPoint].direction_check_every_step = true;
            // RandomPoint, below, supplies the destination by writing b.move_to_point; once that
            // point is reached, the manager switches to behavior_Stone.
            bm.behaviors[behavior_RandomPoint].arriving_callback = RandomPoint;
            bm.behaviors[behavior_RandomPoint].move_to_point_reached_next_behavior = behavior_Stone;


            bm.behaviors[behavior_Stone].title = "Stone";
            bm.behaviors[behavior_Stone].can_shoot_spells.Add(spell_Stone);
            // Stone targets objects of the crawler's own runtime type and ends as soon as
            // spell_Stone is cast, moving on to Enchant.
            bm.behaviors[behavior_Stone].new_target_is_class_type = this.GetType();
            bm.behaviors[behavior_Stone].ends_on_specific_spell_shoot = spell_Stone;
            bm.behaviors[behavior_Stone].ends_on_spell_shoot_next_behavior = behavior_Enchant;


            bm.behaviors[behavior_Enchant].title = "Enchant";
            bm.behaviors[behavior_Enchant].can_shoot_spells.Add(spell_Hellfire);
            // Enchant targets a Destructible with a preferred distance of 0. Once spell_Hellfire
            // is cast it hands back to Hug, which closes the loop.
            bm.behaviors[behavior_Enchant].new_target_is_class_type = typeof(Destructible);
            bm.behaviors[behavior_Enchant].preferred_distance = 0;
            bm.behaviors[behavior_Enchant].ends_on_specific_spell_shoot = spell_Hellfire;
            bm.behaviors[behavior_Enchant].ends_on_spell_shoot_next_behavior = behavior_Hug;



            // Both spells get the same base cooldown modifier; because Stone and Enchant each end
            // on a cast, these cooldowns govern how long the crawler stays in those behaviors.
            bm.spells[spell_Hellfire].spell.base_cooldown_modifier = 0.1f;
            bm.spells[spell_Stone].spell.base_cooldown_modifier = 0.1f;


        }// end of load behaviors

        /// <summary>
        /// Arriving callback for Go To Point: each call picks a new point with RandomPointInRoom(2)
        /// on the current room and stores it in the behavior.
        /// </summary>
        void RandomPoint(Behavior b)
        {
            b.move_to_point = screen_source.current_room.RandomPointInRoom(2);
        }// end of random point method

        public override void Update(RunersTime time)
        {
            // Base update runs first; the walk sound below is extra and does not touch movement.
            base.Update(time);

            // A step sound plays only when the body exists, the crawler is closer than 30 to the
            // camera and 0.09 seconds have expired since last_sound_time. A nearby crawler
            // therefore plays it at most about eleven times a second (1 / 0.09 ≈ 11.1).
            if (body != null && DistanceToCamera() < 30 && uber_Misc.has_time_expired(0.09f, last_sound_time, time))
            {
                // The timer is reset before playing, so the next check waits a full 0.09 seconds
                // from this frame.
                last_sound_time = time.gameTime;
                screen_source.PlaySEMSoundEffect(body.Position, s_walk, 0.15f, 1);
            }

        }// end of update method


        /// <summary>
        /// Clearing first keeps repeated calls from stacking entries. Every crawler gets three
        /// entries, two rune drops and a healthpack, valued 2, 3 and 7; a champion gets four more,
        /// for seven in total.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }// end of class
}
