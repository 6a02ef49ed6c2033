/*
 * Water globule enemy tied to a boss handler. It wanders or chases while it can cast a waterfall
 * spell and a dummy spell. Casting the dummy spell, on its 8-second cooldown, ends the current
 * behavior and starts Burrow. Burrow's arriving and departing callbacks hide the globule and make
 * it ignore melee, then bring it back with a splash. On death it casts a bubble in a random
 * direction and, while splits is above zero, asks source_handler to spawn a split with one fewer
 * split left.
 */
using System;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_SplittingWaterGlobule : Enemy
    {
        int texture;
        int particleBurrow;

        /// <summary>
        /// Set from outside; Die only requests a split when this handler is non-null.
        /// </summary>
        public Enemy_GlobuleBoss_Handler source_handler;

        /// <summary>
        /// Remaining split generations. Die passes splits - 1 on, so a globule with 2 yields a
        /// request with 1, then one with 0, and after that no further requests.
        /// </summary>
        public int splits;

        int behavior_Random_Direction;
        int behavior_Towards_Player;
        int behavior_Burrow;
        int spell_0_Spell_GlobuleBoss_Splash;
        int spell_1_Spell_GlobuleBoss_Waterfall;
        int spell_2_Spell_Dummy;

        TimeSpan last_trail_left = TimeSpan.Zero;

        public Enemy_SplittingWaterGlobule(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Water Globule";
            unique_object_id = 86;
            base_move_speed = 40.0f;
            base_hp = 20.0f;
            base_density = 1.66f;
            damage = 1;
            body_size = 1;
            // Sets the value used in place of max HP for on-hit purposes; base_hp is 20.
            override_on_hit_max_hp = 30.0f;
            boss_handler_triggerer = true;
        }
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particleBurrow = screen_source.RegisterPEMParticle("particles/enemies/waterboss1/waterboss1_puddle");
            spells = new List<Spell>();
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            // Four frames along row 0 of one sheet. This is the only animation registered, at
            // twice scale with restart looping.
            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/waterboss1/droploid_water", 32, 32, 4, 1, new Microsoft.Xna.Framework.Point[]{
                new Point(0, 0),
                new Point(1, 0),
                new Point(2, 0),
                new Point(3, 0)});
            utm.SetSpeed(texture, 0.2f);
            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;
            utm.SetScale(texture, 2f);
            utm.SetStandardAnimation(0);

            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();
            body.OnSeparation += SeparationEvent;
            body.OnCollision += CollisionEventMelee;

            // On death the bubble spell is cast in a random direction, as selected by
            // death_function.
            on_death_spells.Add(new Spell_GlobuleBoss_Bubble(this, true, -1));
            death_function = DeathFunction.CastRandomDirection;
        }
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Random_Direction = bm.AddBehavior();
            behavior_Towards_Player = bm.AddBehavior();
            behavior_Burrow = bm.AddBehavior();

            spell_0_Spell_GlobuleBoss_Splash = bm.AddSpell(new Spell_GlobuleBoss_Splash(this, false, -1), 1f, 0.75f, -1f, -1f, 0.0f, 1.0f);
            spell_1_Spell_GlobuleBoss_Waterfall = bm.AddSpell(new Spell_GlobuleBoss_Waterfall(this, false, -1), 1f, 0.75f, -1f, -1f, 0.0f, 1.0f);
            // The dummy spell is only a trigger: its 8-second cooldown sets how often the two
            // movement behaviors switch to Burrow, through ends_on_specific_spell_shoot.
            spell_2_Spell_Dummy = bm.AddSpell(new Spell_Dummy(this, false, -1), 0.3f, 0.75f, -1f, -1f, 0.0f, 1.0f);
            (bm.spells[spell_2_Spell_Dummy].spell as Spell_Dummy).SetCooldown(8.0f);

            // Random_Direction and Towards_Player each list both of themselves as follow-ups. The
            // globule alternates between them until the dummy spell fires, and that switches it to
            // Burrow.
            bm.behaviors[behavior_Random_Direction].title = "Random_Direction";
            bm.behaviors[behavior_Random_Direction].can_shoot_spells.Add(spell_1_Spell_GlobuleBoss_Waterfall);
            bm.behaviors[behavior_Random_Direction].can_shoot_spells.Add(spell_2_Spell_Dummy);
            bm.behaviors[behavior_Random_Direction].move_wait = 1.0f;
            bm.behaviors[behavior_Random_Direction].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Random_Direction].moves_regarding_target = false;
            bm.behaviors[behavior_Random_Direction].ends_at_time = 4f;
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
            bm.behaviors[behavior_Towards_Player].zig_degrees = 20f;
            bm.behaviors[behavior_Towards_Player].look_at_target = false;
            bm.behaviors[behavior_Towards_Player].direction_check_cooldown = 0.3f;
            bm.behaviors[behavior_Towards_Player].target_check_cooldown = 0.3f;
            bm.behaviors[behavior_Towards_Player].ends_at_time = 5f;
            bm.behaviors[behavior_Towards_Player].ends_on_specific_spell_shoot = spell_2_Spell_Dummy;
            bm.behaviors[behavior_Towards_Player].ends_on_spell_shoot_next_behavior = behavior_Burrow;
            bm.behaviors[behavior_Towards_Player].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Towards_Player].possible_random_behaviors.Add(behavior_Towards_Player);

            // Burrow heads to a random point and ends after 3. Entering it calls Burrow, and
            // leaving it calls Unburrow.
            bm.behaviors[behavior_Burrow].title = "Burrow";
            bm.behaviors[behavior_Burrow].can_shoot = false;
            bm.behaviors[behavior_Burrow].new_target_closest_hostile = true;
            bm.behaviors[behavior_Burrow].moves_regarding_target = false;
            bm.behaviors[behavior_Burrow].new_target_random_point = true;
            bm.behaviors[behavior_Burrow].look_at_target = false;
            bm.behaviors[behavior_Burrow].direction_check_cooldown = 2f;
            bm.behaviors[behavior_Burrow].target_check_cooldown = 2f;
            bm.behaviors[behavior_Burrow].ends_at_time = 3f;
            bm.behaviors[behavior_Burrow].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Burrow].possible_random_behaviors.Add(behavior_Towards_Player);
            bm.behaviors[behavior_Burrow].arriving_callback = Burrow;
            bm.behaviors[behavior_Burrow].departing_callback = Unburrow;
        }
        /// <summary>
        /// Undoes Burrow: it shows the sprite and HP bar, restores the melee attack hooks, collides
        /// with all categories again and becomes targetable. It detaches the walls-only handler
        /// before reattaching the melee one so the melee handler isn't added twice; in C#, removing
        /// a handler that isn't attached does nothing. Move speed becomes 25, not the constructor's
        /// 40. The splash spell is then forced through the current behavior as the globule
        /// surfaces.
        /// </summary>
        private void Unburrow(Utilities.Behavior b = null)
        {
            utm.enabled = true;
            hp_bar_enabled = true;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision += CollisionEventMelee;
            base_move_speed = 25f;
            collision_category_override = Category.All;
            targetable = true;
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_0_Spell_GlobuleBoss_Splash);
        }
        /// <summary>
        /// Hides the globule: no sprite, no HP bar, no melee attack, not targetable and slower. It
        /// swaps the melee collision handler for the walls-only one and puts the body in Cat12.
        /// Update uses that Cat12 value to tell that the globule is burrowed.
        /// </summary>
        private void Burrow(Utilities.Behavior b = null)
        {
            utm.enabled = false;
            hp_bar_enabled = false;
            collision_attack_sound_function = null;
            collision_attack_funtion = null;
            targetable = false;
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision += CollisionEventWallsOnly;
            base_move_speed = 15f;
            collision_category_override = Category.Cat12;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            // While burrowed (override is Cat12), a puddle particle is triggered at the globule's
            // position on every update.
            if (collision_category_override == Category.Cat12)
            {
                screen_source.TriggerPEMParticle(particleBurrow, MyPositionInPixels, visual_scale);
            }
        }
        public override void Die()
        {
            // The remove_me check skips the split request when the globule is already flagged for
            // removal. The request reads body.Position, and it runs before base.Die.
            if (!remove_me && source_handler != null && splits > 0)
            {
                source_handler.GlobuleSplit(body.Position, false, splits - 1);
            }
            base.Die();
        }
    }
}
