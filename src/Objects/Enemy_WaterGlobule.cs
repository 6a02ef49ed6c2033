/*
 * Water boss that roams either in random directions or zigzagging toward its target, casting
 * Waterfall as it goes, and burrows from time to time. A dummy spell on an 8-second cooldown ends
 * either roaming behavior early and switches to Burrow. Arriving in Burrow hides the sprite and
 * health bar, swaps melee collision for wall-only collision and sets the collision category to
 * Cat12. Leaving Burrow reverses all of this and forces a Splash cast. Update reads Cat12 as the
 * burrowed flag and emits puddle particles every frame. LoadContent sets up melee contact, the
 * slime sounds and an on-death MagicMissile.
 */
using System;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_WaterGlobule : Enemy
    {
        int texture;
        int particleBurrow;

        TimeSpan last_trail_left = TimeSpan.Zero;

        public Enemy_WaterGlobule(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Water Droploid";
            unique_object_id = 84;

            // Speed 40 holds only until the first Unburrow, which sets 25 from then on.
            base_move_speed = 40;
            base_hp = 65;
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
            particleBurrow = screen_source.RegisterPEMParticle("particles/enemies/waterboss1/waterboss1_puddle");
            // spells is replaced with an empty list, since casting goes through bm.
            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/waterboss1/droploid_water", 32, 32, 4, 1, new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0) });
            utm.SetSpeed(texture, 0.2f);
            // These calls address index 0 rather than texture, so they only reach this sprite
            // while it is the first animation utm holds.
            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;

            utm.SetScale(texture, 4);
            utm.SetStandardAnimation(0);

            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            CreateStandardBody();
            // Melee collision starts attached; Burrow and Unburrow swap it with
            // CollisionEventWallsOnly.
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            // MagicMissile is built with setup true, unlike the bm spells, which are built with
            // false.
            on_death_spells.Add(new Spell_MagicMissile(this, true, -1));
        }

        int behavior_Random_Direction;
        int behavior_Towards_Player;
        int behavior_Burrow;

        int spell_0_Spell_GlobuleBoss_Splash;
        int spell_1_Spell_GlobuleBoss_Waterfall;
        int spell_2_Spell_Dummy;
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Random_Direction = bm.AddBehavior();
            behavior_Towards_Player = bm.AddBehavior();
            behavior_Burrow = bm.AddBehavior();

            // Splash is in no can_shoot_spells list; it is cast through ShootSpellOverride in
            // Unburrow.
            spell_0_Spell_GlobuleBoss_Splash = bm.AddSpell(new Spell_GlobuleBoss_Splash(this, false, -1), 1f, 0.75f, -1, -1, 0f, 1f, null);
            spell_1_Spell_GlobuleBoss_Waterfall = bm.AddSpell(new Spell_GlobuleBoss_Waterfall(this, false, -1), 1f, 0.75f, -1, -1, 0f, 1f, null);
            // The dummy spell's first argument is 0.3 where the others use 1; with its cooldown of
            // 8 it is the trigger that ends roaming and starts Burrow.
            spell_2_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 0.3f, 0.75f, -1, -1, 0f, 1f, null);
            (bm.spells[spell_2_Spell_Dummy].spell as Spell_Dummy).SetCooldown(8);
            


            bm.behaviors[behavior_Random_Direction].title = "Random_Direction";
            bm.behaviors[behavior_Random_Direction].can_shoot_spells.Add(spell_1_Spell_GlobuleBoss_Waterfall);
            bm.behaviors[behavior_Random_Direction].can_shoot_spells.Add(spell_2_Spell_Dummy);
            bm.behaviors[behavior_Random_Direction].move_wait = 1f;
            bm.behaviors[behavior_Random_Direction].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Random_Direction].moves_regarding_target = false;
            bm.behaviors[behavior_Random_Direction].ends_at_time = 4;
            // Casting the dummy spell ends this behavior early and moves to Burrow; otherwise,
            // after ends_at_time 4, the next behavior comes from possible_random_behaviors.
            bm.behaviors[behavior_Random_Direction].ends_on_specific_spell_shoot = spell_2_Spell_Dummy;
            bm.behaviors[behavior_Random_Direction].ends_on_spell_shoot_next_behavior = behavior_Burrow;
            bm.behaviors[behavior_Random_Direction].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Random_Direction].possible_random_behaviors.Add(behavior_Towards_Player);

            bm.behaviors[behavior_Towards_Player].title = "Towards_Player";
            bm.behaviors[behavior_Towards_Player].can_shoot_spells.Add(spell_1_Spell_GlobuleBoss_Waterfall);
            bm.behaviors[behavior_Towards_Player].can_shoot_spells.Add(spell_2_Spell_Dummy);
            bm.behaviors[behavior_Towards_Player].move_move = 0.8f;
            bm.behaviors[behavior_Towards_Player].move_wait = 0.2f;
            bm.behaviors[behavior_Towards_Player].zigs = true;
            bm.behaviors[behavior_Towards_Player].zig_degrees = 20;
            bm.behaviors[behavior_Towards_Player].look_at_target = false;
            bm.behaviors[behavior_Towards_Player].direction_check_cooldown = 0.3f;
            bm.behaviors[behavior_Towards_Player].target_check_cooldown = 0.3f;
            bm.behaviors[behavior_Towards_Player].ends_at_time = 5;
            bm.behaviors[behavior_Towards_Player].ends_on_specific_spell_shoot = spell_2_Spell_Dummy;
            bm.behaviors[behavior_Towards_Player].ends_on_spell_shoot_next_behavior = behavior_Burrow;
            bm.behaviors[behavior_Towards_Player].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Towards_Player].possible_random_behaviors.Add(behavior_Towards_Player);

            bm.behaviors[behavior_Burrow].title = "Burrow";
            // No spells are cast while burrowed.
            bm.behaviors[behavior_Burrow].can_shoot = false;
            bm.behaviors[behavior_Burrow].moves_regarding_target = false;
            bm.behaviors[behavior_Burrow].new_target_closest_hostile = true;
            bm.behaviors[behavior_Burrow].new_target_random_point = true;
            bm.behaviors[behavior_Burrow].look_at_target = false;
            bm.behaviors[behavior_Burrow].direction_check_cooldown = 2f;
            bm.behaviors[behavior_Burrow].target_check_cooldown = 2f;
            // Burrow lasts up to ends_at_time 3, then returns to one of the two roaming behaviors,
            // whose departure runs Unburrow.
            bm.behaviors[behavior_Burrow].ends_at_time = 3;
            bm.behaviors[behavior_Burrow].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Burrow].possible_random_behaviors.Add(behavior_Towards_Player);
            bm.behaviors[behavior_Burrow].arriving_callback = Burrow;
            bm.behaviors[behavior_Burrow].departing_callback = Unburrow;
        }

        /// <summary>
        /// Reverses Burrow field by field. Both handlers are removed before melee is added again;
        /// in C#, -= on a handler that is absent does nothing. So the pair leaves
        /// CollisionEventMelee subscribed exactly once and WallsOnly not at all, whatever the prior
        /// state.
        /// </summary>
        void Unburrow(Utilities.Behavior b = null)
        {
            utm.enabled = true;
            hp_bar_enabled = true;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision += CollisionEventMelee;
            base_move_speed = 25f;
            collision_category_override = Category.All;
            targetable = true;
            // Splash fires as the globule resurfaces.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_0_Spell_GlobuleBoss_Splash);
        }

        /// <summary>
        /// Hides the globule, makes it untargetable and slows it to 15. The melee attack and its
        /// sound are cleared, and only wall collisions are handled. The Cat12 category is what
        /// Update reads to detect the burrowed state.
        /// </summary>
        void Burrow(Utilities.Behavior b = null)
        {
            utm.enabled = false;
            hp_bar_enabled = false;
            collision_attack_sound_function = null;
            collision_attack_funtion = null;
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision += CollisionEventWallsOnly;
            base_move_speed = 15f;
            collision_category_override = Category.Cat12;
            targetable = false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Cat12 is set only by Burrow and replaced by Category.All in Unburrow, so the puddle
            // trail appears only while the globule is underground.
            if (collision_category_override == Category.Cat12)
            {
                screen_source.TriggerPEMParticle(particleBurrow, MyPositionInPixels, visual_scale);
            }
        }
    }
}
