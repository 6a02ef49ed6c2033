/*
 * Sets up a small, fast melee enemy that damages what it touches and whose spells and timing
 * depend on a phase flag. LoadContent resets the spell list, loads one sound of each kind and a
 * single downward animation, builds the body and subscribes to its collision events. The collision
 * attack callback then plays the attack sound and calls OnHit on the touched object. LoadBehaviors
 * alternates between chase and wander phases whose durations are drawn at random once, when
 * behaviors are built. Die notifies an optional handler the same way the wraith mage does.
 */
using System.Collections.Generic;
using UberLibrary;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Wraithling: Enemy
    {
        /// <summary>
        /// Null unless a handler links this summon; Die skips the notification when it is null.
        /// </summary>
        public Enemy_Shadow_Wraith_Handler handler=null;
        int behavior_Chase;
        int behavior_Wander;
        int spell_0_Spell_UnholyDevil;
        int spell_1_Spell_Dash;
        /// <summary>
        /// Read only by LoadBehaviors to choose between the basic setup and the phase-two setup
        /// with Dash.
        /// </summary>
        bool phaseTwoSummon;
        public Enemy_Wraithling(PhysicsGameScreen source, int unique_id_override, bool phaseTwo)
            : base(source, unique_id_override)
        {
            this.name = "Wraithling";
            this.unique_object_id = 99;
            // Faster, smaller, weaker and denser than the wraith mage, with a fixed contact damage
            // of 1.
            base_move_speed = 40;
            base_hp = 15;
            base_density = 1.66f;
            this.damage = 1;
            this.body_size = 0.3f;
            phaseTwoSummon = phaseTwo;
        }
       
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Replaces whatever list base.LoadContent left with an empty one; spells for this
            // enemy are registered through bm instead.
            spells = new List<Spell>();
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");

            // A single downward animation of three frames, shown at half scale, serves every
            // direction because the 1D texture callbacks are used.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_sprite_sheet", 60, 20, 2, 3,
                new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(0, 0),
                new Microsoft.Xna.Framework.Point(0, 1), 
                 new Microsoft.Xna.Framework.Point(0, 2)});
            utm.SetSpeed(texture_down, 0.5f);
            utm.SetScale(texture_down, 0.5f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_sprite_sheet", 60, 20, 2, 3,
                new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(1, 0)});
            utm.SetPause(texture_hurt_down, 20);
            utm.SetScale(texture_hurt_down, 0.5f);
            // The standard animation is chosen by the literal 0 rather than by the texture_down
            // index.
            utm.SetStandardAnimation(0);

            this.on_hit_sound_function = OnHitSoundFunction1;
            this.on_hit_texture_function = OnHitTextureFunction1D;
            this.update_direction_texture_function = UpdateDirectionTextureFunction1D;
            this.die_sound_function = DieSoundFunction1;
            this.collision_attack_funtion = CollisionAttackFunctionStandardBat;
            this.collision_attack_sound_function = CollisionAttackSoundFunction1;

            CreateStandardBody();
            // These subscriptions have to come after CreateStandardBody because they attach to
            // this.body, which that call creates.
            this.body.OnCollision += CollisionEventMelee;
            this.body.OnSeparation += SeparationEvent;
        }
        public override void LoadBehaviors()
        {
            // In both branches Chase and Wander hand control back and forth; phase two adds Dash,
            // strafing, a range-bound exit and a longer chase time.
            if (!phaseTwoSummon)
            {
                bm = new BehaviorManager();
                behavior_Chase = bm.AddBehavior();
                behavior_Wander = bm.AddBehavior();
                // Spells are registered after the behaviors here, and each registration returns
                // its own index into the manager.
                this.spell_0_Spell_UnholyDevil = bm.AddSpell(new Spell_Shadow_Wraith_UnholyDevil(this, false, -1), 1.0f, 0, -1, -1, 0.0f, 1.0f);
                //chase
                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 30;
                bm.behaviors[behavior_Chase].look_at_target = true;
                bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
                bm.behaviors[behavior_Chase].target_check_cooldown = 0.1f;
                bm.behaviors[behavior_Chase].next_behavior = behavior_Wander;
                // The chase duration is drawn once per LoadBehaviors call, for example 7, so each
                // wraithling keeps one fixed chase length instead of a new one each cycle.
                int rand_time = Globals.RandomIntBetween(5, 10);
                bm.behaviors[behavior_Chase].ends_at_time = rand_time;
                //wander
                bm.behaviors[behavior_Wander].title = "Wander";
                // Wander picks random directions every 2.0 but keeps facing the closest hostile,
                // rechecking it every 0.3.
                bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
                bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
                bm.behaviors[behavior_Wander].look_at_target = true;
                bm.behaviors[behavior_Wander].target_check_cooldown = 0.3f;
                bm.behaviors[behavior_Wander].direction_check_cooldown = 2.0f;
                bm.behaviors[behavior_Wander].next_behavior = behavior_Chase;
                // The draw reuses rand_time, giving a separate short wander duration between 1 and
                // 4.
                rand_time = Globals.RandomIntBetween(1, 4);
                bm.behaviors[behavior_Wander].ends_at_time =rand_time;
            }
            else
            {
                bm = new BehaviorManager();
                behavior_Chase = bm.AddBehavior();
                behavior_Wander = bm.AddBehavior();
                this.spell_0_Spell_UnholyDevil = bm.AddSpell(new Spell_Shadow_Wraith_UnholyDevil(this, false, -1), 1.0f, 0, -1, -1, 0.0f, 1.0f);
                this.spell_1_Spell_Dash = bm.AddSpell(new Spell_Shadow_Wraith_Dash(this, false, -1), 1.0f, 0, -1, -1, 0.0f, 1.0f);
                //chase
                bm.behaviors[behavior_Chase].title = "Chase";
                bm.behaviors[behavior_Chase].zigs = true;
                bm.behaviors[behavior_Chase].zig_degrees = 30;
                bm.behaviors[behavior_Chase].look_at_target = true;
                bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
                bm.behaviors[behavior_Chase].target_check_cooldown = 0.1f;
                // No preferred, minimum or maximum distance is set in this branch, so strafing and
                // the range-bound exit use whatever values the behavior already holds.
                bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Chase].next_behavior = behavior_Wander;
                // Phase two draws a longer chase time, between 6 and 13, and the chase can also
                // end early through ends_if_inside_range_bound.
                int rand_time = Globals.RandomIntBetween(6, 13);
                bm.behaviors[behavior_Chase].ends_at_time = rand_time;
                bm.behaviors[behavior_Chase].ends_if_inside_range_bound = true;
                //wander
                bm.behaviors[behavior_Wander].title = "Wander";
                bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
                bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
                bm.behaviors[behavior_Wander].look_at_target = true;
                bm.behaviors[behavior_Wander].target_check_cooldown = 0.3f;
                bm.behaviors[behavior_Wander].direction_check_cooldown = 2.0f;
                bm.behaviors[behavior_Wander].next_behavior = behavior_Chase;
                rand_time = Globals.RandomIntBetween(1, 4);
                bm.behaviors[behavior_Wander].ends_at_time = rand_time;
            }
        }
        /// <summary>
        /// The touched fixture's Body.UserData must be a Hittable, because the cast throws for any
        /// other type; the sound plays before the hit is applied, and the result is always true.
        /// </summary>
        bool CollisionAttackFunctionStandardBat(FarseerPhysics.Dynamics.Fixture b)
        {
            if (collision_attack_sound_function != null)
                collision_attack_sound_function();

            ((Hittable)b.Body.UserData).OnHit(this);
            return true;
        }
        public override void Die()
        {
            // Once remove_me is set, repeated calls return at once and skip both the handler
            // notice and base.Die.
            if (remove_me)
                return;
            if (handler != null) handler.LinkedSummonDie(this);
            base.Die();
        }
    }
}
