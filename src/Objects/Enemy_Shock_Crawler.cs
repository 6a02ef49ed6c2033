/*
 * Defines an enemy that attacks through body contact and switches between two movement behaviors.
 * The constructor sets its stats and a randomised start time for its footstep sound. LoadContent
 * registers sounds and eight-direction walk animations, picks the shared handlers, and then
 * attaches melee collision and separation events to the newly built body. LoadBehaviors links a
 * clockwise wall-hugging behavior and a chase behavior into a loop and adds one spell, while
 * Update layers a throttled footstep sound on top of the base update. InitDropTable rebuilds the
 * loot entries and appends more for champions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

using Runers.ScreenSystem;
using static Runers.Utilities.Enums;
using Runers.Utilities;
using Runers.Objects.Spells;

using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Shock_Crawler : Enemy
    {
        //behaviors
        int behavior_Hug_Clock;
        /// <summary>
        /// Indices from bm.AddBehavior; each of the two behaviors names the other as its
        /// next_behavior.
        /// </summary>
        int behavior_Chase;

        //spells
        int spell_0_Spell_Power_Shock;

        /// <summary>
        /// Sound handle for the footstep clip, -1 until LoadContent registers it.
        /// </summary>
        int s_walk = -1;

        /// <summary>
        /// Game time of the last footstep sound; Update measures the .09 s spacing between steps
        /// from this value.
        /// </summary>
        TimeSpan last_sound_time = TimeSpan.Zero;

        public Enemy_Shock_Crawler(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Shock Crawler";
            unique_object_id = 58;
            base_move_speed = 40f;
            base_hp = 14f;
            base_density = 3.0f; //prevents knocking
            // Damage value for this type, set alongside the other stats.
            damage = 2f;
            body_size = 0.55f;
            xp = 4f;
            entity_type = EntityType.Bug;
            // Reads screen_source, which the base constructor has already set from source, and
            // pushes the start time later by a random amount from Globals.RandomFloat(.09f), so
            // crawlers created together do not all play their first step on the same frame.
            last_sound_time = screen_source.time.gameTime 
                + TimeSpan.FromSeconds((double)Globals.RandomFloat(.09f));
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Gives this crawler a fresh, empty spells list.
            spells = new List<Spell>();

            // Only one death clip is registered, which fits DieSoundFunction1; the three hit slots
            // all register the same hurt clip, so whichever one OnHitSoundFunction3 uses sounds
            // the same.
            s_walk = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_walk");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_die1");
            s_die_volume = 0.7f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit_volume = 0.7f;
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_attack");
            s_attack_volume = 0.7f;

            // Down-facing walk; it passes 3 where the other seven pass 2 as the fifth argument,
            // and all eight share speed .85, Reverse looping and use_movement_multiplier.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/crawler/crawler_big_temp_green", 32, 32, 3, 8,
                new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
            utm.SetSpeed(texture_down, .85f);
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_down].use_movement_multiplier = true;

            // The eight facings differ in the second coordinate of their frame points, stepping
            // from 0 to 7 through down, downright, right, upright, up, upleft, left and downleft.
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/crawler/crawler_big_temp_green", 32, 32, 2, 8,
                new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_downleft, .85f);
            utm.SetLoopBehavior(texture_downleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downleft].use_movement_multiplier = true;

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/crawler/crawler_big_temp_green", 32, 32, 2, 8,
                new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_left, .85f);
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/crawler/crawler_big_temp_green", 32, 32, 2, 8,
                new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_upleft, .85f);
            utm.SetLoopBehavior(texture_upleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upleft].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/crawler/crawler_big_temp_green", 32, 32, 2, 8,
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, .85f);
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/crawler/crawler_big_temp_green", 32, 32, 2, 8,
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_upright, .85f);
            utm.SetLoopBehavior(texture_upright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upright].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/crawler/crawler_big_temp_green", 32, 32, 2, 8,
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_right, .85f);
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager,
                "enemies/crawler/crawler_big_temp_green", 32, 32, 2, 8,
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_downright, .85f);
            utm.SetLoopBehavior(texture_downright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downright].use_movement_multiplier = true;

            utm.SetStandardAnimation(0);

            // One death clip, three hit slots and eight facing animations were registered above to
            // suit these handlers; the two collision delegates supply the contact attack and its
            // sound.
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();
            // These events can only be attached once CreateStandardBody has made the body; Farseer
            // raises OnCollision when fixtures start touching and OnSeparation when they part.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += SeparationEvent;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Hug_Clock = bm.AddBehavior();
            behavior_Chase = bm.AddBehavior();

            // The fifth numeric argument .5f * 4 evaluates to 2.
            spell_0_Spell_Power_Shock = bm.AddSpell(
                new Spell_Power_Shock(this, false, -1), 1f, 1f, -1f, .5f * 4, 0f, 1f);

            #region behavior_Hug_Clock
            // Hug Clock follows walls and destructibles clockwise without turning to face the
            // target, and rechecks its direction every .1. It ends inside its maximum_distance of
            // 4 and then hands over to Chase.
            bm.behaviors[behavior_Hug_Clock].title = "Hug Clock";
            bm.behaviors[behavior_Hug_Clock].maximum_distance = 4f;

            bm.behaviors[behavior_Hug_Clock].hugs_walls_destructibles = true;
            bm.behaviors[behavior_Hug_Clock].hugs_walls_clockwise = true;
            bm.behaviors[behavior_Hug_Clock].look_at_target = false;
            bm.behaviors[behavior_Hug_Clock].direction_check_cooldown = .1f;
            bm.behaviors[behavior_Hug_Clock].next_behavior = behavior_Chase;
            bm.behaviors[behavior_Hug_Clock].ends_if_inside_range_bound = true;
            #endregion
            #region behavior_Chase
            // Chase moves relative to the target and ends outside its maximum_distance of 5,
            // handing back to Hug Clock. Because the hand-over distances are 4 and 5 rather than
            // one shared value, a target between 4 and 5 units away meets neither end condition,
            // so the crawler does not flip behaviors on every update.
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].maximum_distance = 5f;

            bm.behaviors[behavior_Chase].moves_regarding_target = true;
            bm.behaviors[behavior_Chase].next_behavior = behavior_Hug_Clock;
            bm.behaviors[behavior_Chase].ends_if_outside_range_bound = true;
            #endregion
        }

        /// <summary>
        /// Champions get no extra behavior or spell.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
        }

        /// <summary>
        /// Runs the base update first. It then plays the footstep clip at volume .15 when the body
        /// still exists, the crawler is within 30 of the camera, and .09 s have passed since
        /// last_sound_time. Resetting last_sound_time restarts the interval, so a step played at
        /// 1.00 s blocks the next one until 1.09 s, and a crawler without a body stays silent.
        /// </summary>
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null && DistanceToCamera() < 30f && 
                uber_Misc.has_time_expired(.09f, last_sound_time, time))
            {
                last_sound_time = time.gameTime;
                screen_source.PlaySEMSoundEffect(body.Position, s_walk, .15f, 1);
            }
        }

        public override void InitDropTable()
        {
            // Clears and rebuilds the table; the regular entries have first arguments totalling 2
            // + 3 + 7 = 12.
            ClearDropTable();
            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            // Champions add 20 + 10 + 30 + 5 = 65 on top of that, 77 in all, with
            // RuneDropperData(0) and the health pack each listed twice.
            if (is_champion)
            {
                drop_table.AddEntry(20f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(30f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
