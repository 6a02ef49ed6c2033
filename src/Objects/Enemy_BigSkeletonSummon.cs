/*
 * Implements the small skeleton raised by the big skeleton, which does not die on its first death.
 * Die plays a collapse, moves it out of its normal collision category and records the time. Update
 * starts a reverse-frame revive once revive_time has passed since then. ReviveEnd restores
 * collision, facing updates and full health. die_time also serves as a pending-revive flag: it is
 * reset to TimeSpan.Zero when the revive begins, so the revive starts once. Only ForceDie, which
 * goes straight to the base Enemy death, removes it for good.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Krypton;
using Krypton.Lights;
using static UberLibrary.uber_Texture;

namespace Runers.Objects
{
    class Enemy_BigSkeletonSummon : Enemy
    {
        /// <summary>
        /// The revive plays the die frames backwards, and dead holds the last die frame on its own.
        /// </summary>
        int anim_die = -1;
        int anim_revive = -1;
        int anim_dead = -1;

        /// <summary>
        /// Game time of the last collapse; Zero means no revive is waiting.
        /// </summary>
        TimeSpan die_time = TimeSpan.Zero;
        /// <summary>
        /// Delay before revival, cut to 1 in LoadContent when level is 2.
        /// </summary>
        float revive_time = 3f;
        

        /// <summary>
        /// Read only in LoadContent, so it must be set before content loads if it is to change
        /// revive_time.
        /// </summary>
        public int level;

        int behavior_0_Wander;
        int spell_0_Bone_Sword;

        public Enemy_BigSkeletonSummon(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            this.name = GameText.BeastiaryLibraryBigSkeletonSummonName;
            // Id 127, by which the big skeleton finds these and force-kills them on its own death.
            this.unique_object_id = 127;
            this.base_move_speed = 20;
            this.base_hp = 7;
            this.base_density = 1f;
            this.body_size = 0.5f;
            this.entity_type = Utilities.Enums.EntityType.RunicMage;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            
            // Death particles drawn beneath objects.
            particle_die = screen_source.RegisterPEMParticle("particles/non_spell_xml/bone_die", ParticleDepth.UnderObjects);

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_die");
            s_die_volume = 0.8f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_hit");
            s_hit_volume = 0.8f;

            //left Left Right Up Down
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;


            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 8), new Point(1, 8), new Point(2, 8));
            utm.SetSpeed(texture_cast_up, 0.35f);
            utm.animations[texture_cast_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.SetSpeed(texture_cast_right, 0.35f);
            utm.animations[texture_cast_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.SetSpeed(texture_cast_down, 0.35f);
            utm.animations[texture_cast_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.SetSpeed(texture_cast_left, 0.35f);
            utm.animations[texture_cast_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;


            // Four frames of row 9 form the collapse; the revive lists them in reverse at a
            // different speed.
            anim_die = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(0, 9), new Point(1, 9), new Point(2, 9), new Point(3, 9));
            utm.SetSpeed(anim_die, 0.3f);

            anim_revive = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(3, 9), new Point(2, 9), new Point(1, 9), new Point(0, 9));
            utm.SetSpeed(anim_revive, 0.1f);

            anim_dead = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/skeleton/skeleton", 28, 0, 54, 0, 4, 5, new Vector2(14, 28),
                new Point(3, 9));

            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction1;
            // Unlike the boss, this one also sets an on-hit texture function.
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            CreateStandardBody();

            LoadLight(this.screen_source, this.screen_source.mLightTexture, 50, Color.LightYellow, 1.0f, 1.0f, ShadowType.Illuminated, true, true);

            if (level == 2)
            {
                revive_time = 1f;
            }

        }
        
        /// <summary>
        /// The dead flag makes further hits on a collapsed skeleton do nothing.
        /// </summary>
        public override void Die(Hittable killer = null)
        {
            if (!dead)
            {
                // Buffs are cleared and the body's motion reset, so the collapsed body stays put.
                ClearBuffs();
                body.ResetDynamics();
                dead = true;
                die_time = screen_source.time.gameTime;

                // Clearing the facing function stops direction updates from replacing the death
                // animation.
                update_direction_texture_function = null;

                // Cat5 takes the body out of its usual collision category until ReviveEnd restores
                // Category.All; stats are recalculated after the change.
                collision_category_override = Category.Cat5;

                RecalculateStats();

                // DeathEnd makes the dead pose the standard animation once the collapse finishes.
                utm.InsertAnimation(anim_die, DeathEnd, 5);
                screen_source.TriggerPEMParticle(particle_die, MyPositionInPixels);
            }
        }
        /// <summary>
        /// Skips the revive override and runs the base Enemy death.
        /// </summary>
        public override void ForceDie(Hittable killer = null)
        {
            base.Die(killer);
        }

        private void DeathEnd()
        {
            utm.SetStandardAnimation(anim_dead);
        }

        /// <summary>
        /// dead stays true through the revive animation and is cleared only here, along with full
        /// health.
        /// </summary>
        private void ReviveEnd()
        {
            dead = false;
            collision_category_override = Category.All;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            current_hp = max_hp;

            RecalculateStats();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // Fires once has_time_expired reports revive_time passed since die_time; die_time is
            // zeroed before the revive animation is inserted, so updates during that animation do
            // not start it again.
            if (dead && die_time != TimeSpan.Zero && UberLibrary.uber_Misc.has_time_expired(revive_time, die_time, time))
            {
                die_time = TimeSpan.Zero;
                utm.InsertAnimation(anim_revive, ReviveEnd, 5);

            }
        }

        /// <summary>
        /// One wander behavior with the sword, without the target-tracking flags the boss's wander
        /// sets.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_0_Wander = bm.AddBehavior();

            spell_0_Bone_Sword = bm.AddSpell(new Spell_Bone_Sword(this, false, -1),
                1.0f, 1.0f, -1f, 3f);

            bm.behaviors[behavior_0_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_0_Wander].zigs = true;
            bm.behaviors[behavior_0_Wander].zig_degrees = 20f;

            bm.spells[spell_0_Bone_Sword].spell.bullet_size = 0.65f;
        }

        /// <summary>
        /// Clears the table and adds nothing, so summons give no table drops.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
        }
        
    }
}
