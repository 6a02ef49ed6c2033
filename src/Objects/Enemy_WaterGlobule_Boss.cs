/*
 * Droploid boss that alternates between random wandering and moving toward its target. Each
 * behavior times out after 4 or 5 and then hands over to one of the two. It registers an Icebolt
 * spell and a dummy spell whose callback spawns a water bullet globule at its own position and
 * adds it to the screen and the current room. Content loading matches the Water Droploid: a
 * four-frame looping sprite, slime sounds and melee collision.
 */
using System;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_WaterGlobule_Boss : Enemy
    {
        int texture;

        TimeSpan last_trail_left = TimeSpan.Zero;

        public Enemy_WaterGlobule_Boss(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Droploid";
            unique_object_id = 83;

            base_move_speed = 30;
            base_hp = 130;
            base_density = 1.66f;
            damage = 1;
            body_size = 3f;

            override_on_hit_max_hp = 30;

            is_boss = true;
            boss_handler_triggerer = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/waterboss1/droploid_water", 32, 32, 4, 1, new Point[]{new Point(0,0), new Point(1,0), new Point(2,0), new Point(3,0)});
            utm.SetSpeed(texture, 0.2f);
            // Index 0 is used rather than texture, so these reach this sprite only while it is the
            // first animation utm holds.
            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;

            utm.SetScale(texture, 4);
            utm.SetStandardAnimation(0);

            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            // Melee contact and separation handlers stay attached for the boss's whole life.
            body.OnSeparation += SeparationEvent;
        }

        int behavior_Random_Direction;
        int behavior_Towards_Player;

        int spell_0_Spell_GlobuleBoss_Icebolt;
        int spell_1_Spell_Dummy;
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Random_Direction = bm.AddBehavior();
            behavior_Towards_Player = bm.AddBehavior();

            spell_0_Spell_GlobuleBoss_Icebolt = bm.AddSpell(new Spell_GlobuleBoss_Icebolt(this, false, -1), 1f, 1.0f, -1, -1, 0f, 1f, null);
            // The dummy spell's only effect here is its SummonWaterBullet callback; unlike the
            // other globule, no SetCooldown is applied.
            spell_1_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 1f, 1f, -1, -1, 0f, 1f, SummonWaterBullet);


            bm.behaviors[behavior_Random_Direction].title = "Random_Direction";
            bm.behaviors[behavior_Random_Direction].move_wait = 1f;
            bm.behaviors[behavior_Random_Direction].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Random_Direction].moves_regarding_target = false;
            bm.behaviors[behavior_Random_Direction].ends_at_time = 4;
            bm.behaviors[behavior_Random_Direction].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Random_Direction].possible_random_behaviors.Add(behavior_Towards_Player);

            bm.behaviors[behavior_Towards_Player].title = "Towards_Player";
            bm.behaviors[behavior_Towards_Player].move_move = 0.8f;
            bm.behaviors[behavior_Towards_Player].move_wait = 0.2f;
            bm.behaviors[behavior_Towards_Player].ends_at_time = 5;
            bm.behaviors[behavior_Towards_Player].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Towards_Player].possible_random_behaviors.Add(behavior_Towards_Player);
        }

        /// <summary>
        /// The new enemy is loaded, activated and finalized before its body position is copied from
        /// this one. It is then added to both lists, screen_source.objects and
        /// current_room.enemies.
        /// </summary>
        private void SummonWaterBullet()
        {
            Enemy_WaterBulletGlobule next = new Enemy_WaterBulletGlobule(screen_source, -1);
            next.LoadContent();
            next.Activate();
            next.FinalizeSetup();
            next.body.Position = this.body.Position;
            screen_source.objects.Add(next);
            screen_source.current_room.enemies.Add(next);
        }
    }
}
