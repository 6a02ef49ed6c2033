/*
 * Defines a boss enemy whose stats, animations, collision handlers and attack pattern are set up
 * in two stages. The constructor fixes base stats and builds the behaviour graph, and LoadContent
 * registers assets, hooks physics events and scales hit points. Its AI alternates between two
 * behaviours. RandomMove is a wandering behaviour that casts Magma Pit, Dinixia's Stars or a dummy
 * spell. FirebrandSpree is a stationary behaviour entered when the dummy is cast. It plays a
 * one-shot wing-flap clip and gives InsertAnimation a callback that fires Firebrand Spree, and
 * also Magma Lazer when phaseThree was passed to the constructor.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Phoenix_Matriarch : Enemy
    {
        Vector2 direction = Vector2.One;

        /// <summary>
        /// Handles returned by utm.RegisterAnimation: texture is the looping standard animation and
        /// wing_flap_animation is the non-looping clip that BeginWingflap inserts.
        /// </summary>
        int texture;
        int wing_flap_animation;

        /// <summary>
        /// Set once in the constructor; it decides whether LoadBehaviors registers Magma Lazer and
        /// which end callback BeginWingflap gives the wing-flap clip.
        /// </summary>
        bool phaseThree;

        /// <summary>
        /// Indices returned by bm.AddBehavior, used to reach bm.behaviors entries and to link the
        /// two behaviours to each other.
        /// </summary>
        int behavior_RandomMove;
        int behavior_FirebrandSpree;

        /// <summary>
        /// Indices returned by bm.AddSpell; the behaviours refer to spells through these numbers,
        /// not through the spell objects.
        /// </summary>
        int spell_0_Spell_Phoenix_Matriarch_Magma_Pit;
        int spell_1_Spell_Phoenix_Matriarch_Dinixias_Stars;
        int spell_2_Spell_Phoenix_Matriarch_Firebrand_Spree;

        int spell_3_Spell_Dummy;

        // Phase 3 Only
        int spell_4_Spell_Phoenix_Matriarch_Magma_Lazer;
        /// <summary>
        /// Built with setup true in LoadContent and exposed publicly; neither behaviour built here
        /// lists it among its spells.
        /// </summary>
        public Spells.Spell_Phoenix_Matriarch_Blazing_Dash spell_blazing_dash;

        /// <summary>
        /// phaseThreeInput is stored before LoadBehaviors runs because that method reads
        /// phaseThree; calling it first would always build the non-phase-three set, since the field
        /// defaults to false.
        /// </summary>
        public Enemy_Phoenix_Matriarch(PhysicsGameScreen source, int unique_id_override, bool phaseThreeInput)
            : base(source, unique_id_override)
        {
            name = "Phoenix Matriarch";
            unique_object_id = 76;
            base_move_speed = 45;
            base_hp = 150;
            base_density = 0.5f;
            damage = 1f;
            body_size = 0.6f;
            phaseThree = phaseThreeInput;

            LoadBehaviors();

            this.base_global_cooldown = 0.00f;
            this.override_on_hit_max_hp = 30f;

            is_boss = true;
            this.boss_handler_triggerer = true;
        }

        /// <summary>
        /// Order matters here: the standard body must exist before the collision and separation
        /// handlers are attached to it. current_hp and max_hp are both set from the scaled base_hp
        /// before RecalculateStats, so the boss starts at full health.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_bite");
            // The standard animation uses the three down frames at speed 0.5 with the Reverse loop
            // behaviour.
            texture = this.utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/speedbossbat_down_1", "enemies/speedbossbat/speedbossbat_down_2", "enemies/speedbossbat/speedbossbat_down_3");
            this.utm.SetSpeed(texture, 0.5f);
            this.utm.animations[texture].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            this.utm.SetStandardAnimation(texture);

            // The same three frames are registered again as a separate clip so it can have its own
            // speed of 0.04 and no looping, leaving the standard animation's settings untouched.
            wing_flap_animation = this.utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/speedbossbat_down_1", "enemies/speedbossbat/speedbossbat_down_2", "enemies/speedbossbat/speedbossbat_down_3");
            this.utm.SetSpeed(wing_flap_animation, 0.04f);
            this.utm.animations[wing_flap_animation].animation_loop_behavior = uber_Texture.LoopBahvior.None;
            

            #region Sets the non-standard functions
            // Plugs the base class's stock handlers into the hooks for hit sound and texture,
            // direction texture and melee contact; these are per-instance assignments.
            on_hit_sound_function = OnHitSoundFunction1;
            on_hit_texture_function = OnHitTextureFunction1D;
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            #endregion
            #region Creates the non-standard body
            CreateStandardBody();
            // Melee contact goes through CollisionEventMelee, while SeparationEvent below clears
            // bullet ids once their fixtures part.
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;
            #endregion

            // Example: if ApplyLifeScaling returned 300 for base_hp 150, both current_hp and
            // max_hp would be 300.
            this.current_hp = ApplyLifeScaling(this.base_hp);
            this.max_hp = this.current_hp;
            this.RecalculateStats();

            spell_blazing_dash = new Spells.Spell_Phoenix_Matriarch_Blazing_Dash(this, true, -1);
        }

        /// <summary>
        /// Replaces bm with a fresh BehaviorManager and builds two behaviours that hand control to
        /// each other. The phase-three branch differs only in that it also registers Magma Lazer,
        /// whose index EndWingFlapPhaseThree needs.
        /// </summary>
        public override void LoadBehaviors()
        {
            if (!phaseThree)
            {
                #region If not in Phase 3
                this.bm = new BehaviorManager();
                this.behavior_RandomMove = this.bm.AddBehavior();
                this.behavior_FirebrandSpree = this.bm.AddBehavior();

                this.spell_0_Spell_Phoenix_Matriarch_Magma_Pit = this.bm.AddSpell(new Spell_Phoenix_Matriarch_Magma_Pit(this, false, -1), 1f, 0, -1, -1, 0, 1, null);
                this.spell_1_Spell_Phoenix_Matriarch_Dinixias_Stars = this.bm.AddSpell(new Spell_Phoenix_Matriarch_Dinixias_Stars(this, false, -1), 1f, 1, -1, -1, 0, 1, null);
                // Firebrand Spree is registered but put in no behaviour's can_shoot_spells list,
                // so here it is fired through ShootSpellOverride in the wing-flap callbacks
                // instead of being picked by a behaviour.
                this.spell_2_Spell_Phoenix_Matriarch_Firebrand_Spree = this.bm.AddSpell(new Spell_Phoenix_Matriarch_Firebrand_Spree(this, false, -1), 1f, 0, -1, -1, 0, 1, null);

                // Spell_Dummy is both a castable spell of RandomMove and its ending spell, so
                // casting it is what switches the boss into FirebrandSpree.
                this.spell_3_Spell_Dummy = this.bm.AddSpell(new Spell_Dummy(this, false, -1), 0.3f, 0, -1, -1, 0, 1, null);

                this.bm.behaviors[this.behavior_RandomMove].title = "RandomMove";
                this.bm.behaviors[this.behavior_RandomMove].can_shoot_spells.Add(this.spell_0_Spell_Phoenix_Matriarch_Magma_Pit);
                this.bm.behaviors[this.behavior_RandomMove].new_target_closest_hostile = true;
                this.bm.behaviors[this.behavior_RandomMove].new_direction_is_random_direction = true;
                this.bm.behaviors[this.behavior_RandomMove].moves_regarding_target = false;
                this.bm.behaviors[this.behavior_RandomMove].can_shoot_spells.Add(this.spell_1_Spell_Phoenix_Matriarch_Dinixias_Stars);
                this.bm.behaviors[this.behavior_RandomMove].can_shoot_spells.Add(this.spell_3_Spell_Dummy);
                // Movement uses a random direction not tied to the target, with strafing,
                // 20-degree zigs and a direction_check_cooldown of 0.1. The closest hostile is
                // still taken as the new target.
                this.bm.behaviors[this.behavior_RandomMove].strafes = true;
                this.bm.behaviors[this.behavior_RandomMove].zigs = true;
                this.bm.behaviors[this.behavior_RandomMove].zig_degrees = 20;
                this.bm.behaviors[this.behavior_RandomMove].direction_check_cooldown = 0.1f;
                this.bm.behaviors[this.behavior_RandomMove].ends_on_specific_spell_shoot = this.spell_3_Spell_Dummy;
                this.bm.behaviors[this.behavior_RandomMove].ends_on_spell_shoot_next_behavior = this.behavior_FirebrandSpree;

                this.bm.behaviors[this.behavior_FirebrandSpree].title = "FirebrandSpree";
                // FirebrandSpree neither moves nor shoots by itself. Its work starts from
                // arriving_callback, and after a spell shot it returns to RandomMove.
                this.bm.behaviors[this.behavior_FirebrandSpree].can_shoot = false;
                this.bm.behaviors[this.behavior_FirebrandSpree].can_move = false;
                this.bm.behaviors[this.behavior_FirebrandSpree].arriving_callback = BeginWingflap;
                this.bm.behaviors[this.behavior_FirebrandSpree].ends_on_spell_shoot = true;
                this.bm.behaviors[this.behavior_FirebrandSpree].next_behavior = this.behavior_RandomMove;
                #endregion
            }
            else
            {
                #region If in Phase 3
                this.bm = new BehaviorManager();
                this.behavior_RandomMove = this.bm.AddBehavior();
                this.behavior_FirebrandSpree = this.bm.AddBehavior();

                this.spell_0_Spell_Phoenix_Matriarch_Magma_Pit = this.bm.AddSpell(new Spell_Phoenix_Matriarch_Magma_Pit(this, false, -1), 1f, 0, -1, -1, 0, 1, null);
                this.spell_1_Spell_Phoenix_Matriarch_Dinixias_Stars = this.bm.AddSpell(new Spell_Phoenix_Matriarch_Dinixias_Stars(this, false, -1), 1f, 1, -1, -1, 0, 1, null);
                this.spell_2_Spell_Phoenix_Matriarch_Firebrand_Spree = this.bm.AddSpell(new Spell_Phoenix_Matriarch_Firebrand_Spree(this, false, -1), 1f, 0, -1, -1, 0, 1, null);
                this.spell_3_Spell_Dummy = this.bm.AddSpell(new Spell_Dummy(this, false, -1), 0.3f, 0, -1, -1, 0, 1, null);
                // Only this branch sets the Magma Lazer index; in the other branch spell_4 keeps
                // its default of 0, and BeginWingflap picks EndWingFlapPhaseThree only when
                // phaseThree is true.
                this.spell_4_Spell_Phoenix_Matriarch_Magma_Lazer = this.bm.AddSpell(new Spell_Phoenix_Matriarch_Magma_Lazer(this, false, -1), 0.3f, 0, -1, -1, 0, 1, null);

                this.bm.behaviors[this.behavior_RandomMove].title = "RandomMove";
                this.bm.behaviors[this.behavior_RandomMove].can_shoot_spells.Add(this.spell_0_Spell_Phoenix_Matriarch_Magma_Pit);
                this.bm.behaviors[this.behavior_RandomMove].new_target_closest_hostile = true;
                this.bm.behaviors[this.behavior_RandomMove].new_direction_is_random_direction = true;
                this.bm.behaviors[this.behavior_RandomMove].moves_regarding_target = false;
                this.bm.behaviors[this.behavior_RandomMove].can_shoot_spells.Add(this.spell_1_Spell_Phoenix_Matriarch_Dinixias_Stars);
                this.bm.behaviors[this.behavior_RandomMove].can_shoot_spells.Add(this.spell_3_Spell_Dummy);
                this.bm.behaviors[this.behavior_RandomMove].strafes = true;
                this.bm.behaviors[this.behavior_RandomMove].zigs = true;
                this.bm.behaviors[this.behavior_RandomMove].zig_degrees = 20;
                this.bm.behaviors[this.behavior_RandomMove].direction_check_cooldown = 0.1f;
                this.bm.behaviors[this.behavior_RandomMove].ends_on_specific_spell_shoot = this.spell_3_Spell_Dummy;
                this.bm.behaviors[this.behavior_RandomMove].ends_on_spell_shoot_next_behavior = this.behavior_FirebrandSpree;

                this.bm.behaviors[this.behavior_FirebrandSpree].title = "FirebrandSpree";
                this.bm.behaviors[this.behavior_FirebrandSpree].can_shoot = false;
                this.bm.behaviors[this.behavior_FirebrandSpree].can_move = false;
                this.bm.behaviors[this.behavior_FirebrandSpree].arriving_callback = BeginWingflap;
                this.bm.behaviors[this.behavior_FirebrandSpree].ends_on_spell_shoot = true;
                this.bm.behaviors[this.behavior_FirebrandSpree].next_behavior = this.behavior_RandomMove;
                #endregion
            }
        }

        /// <summary>
        /// Runs as FirebrandSpree's arriving_callback. It shows a size-6 indicator circle at the
        /// boss's position, then inserts the wing-flap clip with the end callback that matches the
        /// phase.
        /// </summary>
        private void BeginWingflap(Utilities.Behavior b = null)
        {
            Utilities.LightningDrawer.DrawIndicatorCircle(screen_source, body.Position, 6f);

            if (!this.phaseThree)
            {
                this.utm.InsertAnimation(this.wing_flap_animation, EndWingFlap, 0);
            }
            else
            {
                this.utm.InsertAnimation(this.wing_flap_animation, EndWingFlapPhaseThree, 0);
            }
        }

        /// <summary>
        /// Fires Firebrand Spree through the current behaviour, expected to be FirebrandSpree
        /// because that behaviour started the clip.
        /// </summary>
        private void EndWingFlap()
        {
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), this.spell_2_Spell_Phoenix_Matriarch_Firebrand_Spree);
        }

        /// <summary>
        /// Phase-three ending: fires Firebrand Spree first and Magma Lazer second, both through the
        /// current behaviour.
        /// </summary>
        private void EndWingFlapPhaseThree()
        {
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), this.spell_2_Spell_Phoenix_Matriarch_Firebrand_Spree);
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), this.spell_4_Spell_Phoenix_Matriarch_Magma_Lazer);
        }

        /// <summary>
        /// When a body in category Cat3 or Cat11 stops touching the boss, its UserData is cast to
        /// Bullet and that bullet's unique_instance_id is removed from recently_hit_by. A later
        /// contact from the same bullet is then no longer found there. Bodies in those categories
        /// must carry a Bullet in UserData, or the cast throws.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
        }

        /// <summary>
        /// Empties the drop table and adds nothing back, so this boss has no drop entries of its
        /// own.
        /// </summary>
        public override void InitDropTable()
        {
            this.ClearDropTable();
        }
    }
}
