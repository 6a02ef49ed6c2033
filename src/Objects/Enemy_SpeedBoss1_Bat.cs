/*
 * A fast bat, summoned by the speed boss, that chases the closest hostile, bites on contact and
 * briefly flees when hurt. Contact attacks go through CollisionAttackFunctionStandardBat, which
 * hits the victim and then inserts a short Bite behavior. Taking a hit inserts a two-unit Flee. On
 * death with a summoner set, the boss receives a buff before the base death runs. If the bat is
 * already flagged for removal, the whole death is skipped, buff included.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_SpeedBoss1_Bat : Enemy
    {
        int behavior_flee;//behavior index

        int behavior_bite;

        /// <summary>
        /// The summoning boss; if it is null, death grants no buff.
        /// </summary>
        Enemy_SpeedBossBat boss = null;

        public Enemy_SpeedBoss1_Bat(PhysicsGameScreen source, Enemy_SpeedBossBat summoner, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Bat";
            unique_object_id = 101;

            base_move_speed = 60;
            base_hp = 5;
            base_density = 1.66f;
            damage = 1;
            body_size = .3f;
            // Registers a debuff to apply on hit, with this bat as its source.
            applies_on_hit.Add(new Buffs.Spell_SpeedBoss1_Bat_Debuff(this));
            boss = summoner;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");

            //8 directions
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8,
                new Point[] {
                new Point(0, 0),
                new Point(1, 0)
                });
            utm.SetSpeed(texture_down, 0.25f);

            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8,
                new Point[] {
                new Point(0, 1),
                new Point(1, 1)
                });
            utm.SetSpeed(texture_downleft, 0.25f);

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8,
                new Point[] {
                new Point(0, 2),
                new Point(1, 2)
                });
            utm.SetSpeed(texture_left, 0.25f);

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8,
                new Point[] {
                new Point(0, 3),
                new Point(1, 3)
                });
            utm.SetSpeed(texture_upleft, 0.25f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8,
                new Point[] {
                new Point(0, 4),
                new Point(1, 4)
                });
            utm.SetSpeed(texture_up, 0.25f);

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8,
                new Point[] {
                new Point(0, 5),
                new Point(1, 5)
                });
            utm.SetSpeed(texture_upright, 0.25f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8,
                new Point[] {
                new Point(0, 6),
                new Point(1, 6)
                });
            utm.SetSpeed(texture_right, 0.25f);

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat", 32, 32, 2, 8,
                new Point[] {
                new Point(0, 7),
                new Point(1, 7)
                });
            utm.SetSpeed(texture_downright, 0.25f);

            utm.SetStandardAnimation(0);

            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_unique_function = OnHitUnique;
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            die_sound_function = DieSoundFunction1;
            // The bat's own contact attack replaces the standard one, so each bite also queues the
            // Bite behavior.
            collision_attack_funtion = CollisionAttackFunctionStandardBat;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            // Separation is hooked as well as collision, so SeparationEvent runs when contacts
            // end.
            body.OnSeparation += SeparationEvent;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // The first AddBehavior result is not stored; the code below reaches it as
            // behaviors[0]. It must therefore be added first for index 0 to be Chase.
            bm.AddBehavior();
            behavior_flee = bm.AddBehavior();
            behavior_bite = bm.AddBehavior();

            // Flee and Bite are left out of random selection; they are started through the
            // InsertBehavior calls in the hit and attack handlers.
            bm.global_omitted_random_behaviors.Add(behavior_flee);
            bm.global_omitted_random_behaviors.Add(behavior_bite);

            bm.behaviors[0].title = "Chase";
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].zigs = true;
            // Chase zigzags 15 degrees off the direct line and rechecks its direction every 0.3.
            bm.behaviors[0].zig_degrees = 15;
            bm.behaviors[0].direction_check_cooldown = .3f;
            bm.behaviors[behavior_flee].title = "Flee";
            bm.behaviors[behavior_flee].minimum_distance = 30;
            // Flee and Bite both keep a minimum distance of 30 from the closest hostile without
            // facing it. They differ only in when they end: 2 for Flee and 0.2 for Bite.
            bm.behaviors[behavior_flee].moves_regarding_target = true;
            bm.behaviors[behavior_flee].look_at_target = false;
            bm.behaviors[behavior_flee].new_target_closest_hostile = true;
            bm.behaviors[behavior_flee].ends_at_time = 2;
            bm.behaviors[behavior_bite].title = "Bite";
            bm.behaviors[behavior_bite].minimum_distance = 30;
            bm.behaviors[behavior_bite].moves_regarding_target = true;
            bm.behaviors[behavior_bite].look_at_target = false;
            bm.behaviors[behavior_bite].new_target_closest_hostile = true;
            bm.behaviors[behavior_bite].ends_at_time = .2f;
        }

        /// <summary>
        /// Plays the attack sound if one is set, then calls OnHit on the struck body's UserData,
        /// which must be Hittable or the cast throws. It then inserts Bite and returns true.
        /// </summary>
        private bool CollisionAttackFunctionStandardBat(Fixture b)
        {
            if (collision_attack_sound_function != null)
            {
                collision_attack_sound_function();
            }
            ((Hittable)b.Body.UserData).OnHit(this);
            bm.InsertBehavior(behavior_bite);
            return true;
        }

        private void OnHitUnique()
        {
            bm.InsertBehavior(behavior_flee);//overide to fleeing behavior when injured
        }

        public override void Die()
        {
            // The bat is already flagged for removal, so neither the boss buff nor the base death
            // runs again.
            if (remove_me)
            {
                return;
            }

            if(boss != null)
            {
                // Each bat that dies this way gives its summoner one new
                // Spell_SpeedBoss1_Bat_Buff, applied before base.Die.
                Buffs.Spell_SpeedBoss1_Bat_Buff b = new Buffs.Spell_SpeedBoss1_Bat_Buff(this);
                uber_Misc.ApplyBuffSimple(boss, b);
            }

            base.Die();

        }
    }
}
