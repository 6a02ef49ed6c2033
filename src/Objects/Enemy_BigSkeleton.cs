/*
 * Implements a miniboss skeleton whose health and spell set grow with the floor level, in three
 * tiers. LoadContent registers its particles, sounds, directional animations, body and light.
 * LoadBehaviors builds a roaming behavior and a stationary charge behavior in one BehaviorManager.
 * A dummy spell carries CheckBehind, which switches to the charge when the target is more than 90
 * degrees from the facing; StartCharge, EndCharge and EndRelease then chain through animation
 * callbacks to fire the bone circle and go back to roaming. Crossing a health threshold scatters
 * bonetrops and raises three summoned skeletons, and Die removes both.
 */
using System;
using System.Collections.Generic;
using System.Linq;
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
using static UberLibrary.uber_Misc;

namespace Runers.Objects
{
    class Enemy_BigSkeleton : Enemy
    {
        /// <summary>
        /// Tier from 0 to 2, fixed in the constructor from the floor level; it scales base_hp and
        /// decides whether the snake spell is registered.
        /// </summary>
        int level;
        /// <summary>
        /// Particle handles returned by the screen's register calls; they stay -1 until LoadContent
        /// fills them.
        /// </summary>
        int particle_bone = -1;
        int particle_charge = -1;
        int particle_release = -1;

        /// <summary>
        /// Indices returned by bm.AddBehavior and bm.AddSpell in LoadBehaviors, kept so later code
        /// can look up or force a given behavior or spell.
        /// </summary>
        int behavior_0_Wander;
        int behavior_1_CircleCharge;
        int spell_0_Bone_Sword;
        int spell_1_Bone_Spike_Line;
        int spell_2_Bone_Spike_Circle;
        int spell_3_dummy_for_circle;
        int spell_4_Bone_Spike_Snake;
        int spell_5_Bonetrops;

        /// <summary>
        /// Handles of the two charge animations, played one after the other by StartCharge and
        /// EndCharge.
        /// </summary>
        int anim_0_clasped_charge;
        int anim_1_charge_release;

        public Enemy_BigSkeleton(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Floor level minus 2, clamped: levels 1 and 2 give tier 0, level 3 gives 1, level 4
            // and above give 2, so base_hp works out to 130, 190 or 250.
            level = ClampInt(Globals.current_level - 2, 0, 2);
            this.name = GameText.BeastiaryLibraryBigSkeletonName;
            // The summons use id 127 and Die finds them by that number; this boss uses 132.
            this.unique_object_id = 132;
            this.base_move_speed = 20;
            this.base_hp = 130 + 60 * level;
            this.base_density = 1f;
            this.body_size = 1f;
            this.xp = 100;
            this.entity_type = Utilities.Enums.EntityType.Undead;
            this.is_miniboss = true;
            this.override_on_hit_max_hp = 30;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_bone = screen_source.RegisterPEMParticle("particles/non_spell_xml/bone_hit");
            particle_charge = screen_source.RegisterPEMParticle("particles/enemies/bigskeleton/big_skeleton_charge");
            particle_release = screen_source.RegisterPEMParticle("particles/enemies/bigskeleton/big_skeleton_release");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_die");
            s_die_volume = 1f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/skeleton/skeleton_hit");
            s_hit_volume = 0.8f;

            //left Left Right Up Down
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56),
                new Point(0, 2), new Point(1, 2), new Point(2,2));
            // Each walking direction takes three frames from its own sheet row (down 1, left 2,
            // right 3, up 4), at speed 0.55, with Reverse looping and use_movement_multiplier set.
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;


            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56),
                new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56),
                new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56),
                new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56),
                new Point(0, 8), new Point(1, 8), new Point(2, 8));
            // Cast poses use rows 5 to 8 and, unlike the walking poses, get no SetSpeed call here.
            utm.animations[texture_cast_up].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56),
                new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56),
                new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56),
                new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Single frame from row 9, held by StartCharge for the timed charge.
            anim_0_clasped_charge = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", 48, 0, 96, 0, 4, 5, new Vector2(24, 56), new Point(0, 9));

            // Release animation is built from two explicit source rectangles at the same height,
            // the second twice as wide as the first, instead of grid points.
            anim_1_charge_release = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/big_skeleton/big_skeleton", new Vector2(-1, -1), 
                new Rectangle(48, 864, 48, 96), new Rectangle(96, 864, 96, 96));
            utm.SetSpeed(anim_1_charge_release, 0.1f);
            utm.SetPause(anim_1_charge_release, 130);

            utm.SetStandardAnimation(texture_down);

            // Hooks the shared Enemy helpers for hit sound, timed cast poses, four-direction
            // facing and death sound; unlike the summon, no on-hit texture function is set.
            on_hit_sound_function = OnHitSoundFunction1;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;

            // Creates the physics body that CheckBehind, Die and RemoveHealth later read through
            // body.
            CreateStandardBody();

            LoadLight(this.screen_source, this.screen_source.mLightTexture, 50, Color.LightYellow, 1.0f, 1.0f, ShadowType.Illuminated, true, true);
        }

        public override void LoadBehaviors()
        {
            // The behavior and spell indices come from this manager and are kept in the fields for
            // later lookups.
            bm = new BehaviorManager();

            behavior_0_Wander = bm.AddBehavior();
            behavior_1_CircleCharge = bm.AddBehavior();

            spell_0_Bone_Sword = bm.AddSpell(new Spell_Bone_Sword(this, false, -1),
                1.0f, 1.0f, -1f, 7f);
            spell_1_Bone_Spike_Line = bm.AddSpell(new Spell_BoneSpikeLine(this, false, -1),
                1.0f, 1.0f, -1f, -1f);
            // The circle spell and the bonetrops are registered but never put in a
            // can_shoot_spells list; they fire only through ShootSpellOverride in EndCharge and
            // RemoveHealth.
            spell_2_Bone_Spike_Circle = bm.AddSpell(new Spell_BoneSpikeCircle(this, false, -1),
                1.0f, 0f, -1f, -1f);
            // CheckBehind is passed to the dummy spell as its callback, so the dummy sits in the
            // wander list in place of the circle spell.
            spell_3_dummy_for_circle = bm.AddSpell(new Spell_Dummy(this, false, -1),
                3.0f, 0f, -1f, -1f, 0f, 1f, CheckBehind);
            // Snake only from tier 1 up; the same guard on the list below keeps the unset field
            // out of the wander list at tier 0.
            if (level >= 1)
            {
                spell_4_Bone_Spike_Snake = bm.AddSpell(new Spell_BoneSpikeSnake(this, false, -1),
                    1.0f, 1.0f, -1f, -1f);
            }
            spell_5_Bonetrops = bm.AddSpell(new Spell_Bonetrops(this, false, -1),
                1.0f, 0f, -1f, -1f);



            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_0_Bone_Sword);
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_1_Bone_Spike_Line);
            // The dummy's cooldown is later copied from the circle spell's base cooldown, so the
            // behind check comes round at the circle attack's own pace.
            bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_3_dummy_for_circle);
            if (level >= 1)
            {
                bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_4_Bone_Spike_Snake);
            }
            
            // Wander turns toward the closest hostile and moves relative to it, strafing at a
            // preferred distance of 6 and zigzagging by 20 degrees.
            bm.behaviors[behavior_0_Wander].look_at_target = true;
            bm.behaviors[behavior_0_Wander].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Wander].moves_regarding_target = true;
                

            bm.behaviors[behavior_0_Wander].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_0_Wander].preferred_distance = 6f;
            bm.behaviors[behavior_0_Wander].zigs = true;
            bm.behaviors[behavior_0_Wander].zig_degrees = 20f;
            bm.behaviors[behavior_0_Wander].look_speed = 0.5497787f;

            // The charge behavior neither moves nor shoots; arriving at it calls StartCharge,
            // which begins the animation chain.
            bm.behaviors[behavior_1_CircleCharge].arriving_callback = this.StartCharge;
            bm.behaviors[behavior_1_CircleCharge].can_shoot = false;
            bm.behaviors[behavior_1_CircleCharge].can_move = false;

            (bm.spells[spell_3_dummy_for_circle].spell as Spell_Dummy).SetCooldown(bm.spells[spell_2_Bone_Spike_Circle].spell.spell_data.base_cooldown);

            // Boss sword bullets are size 2; the summons use 0.65.
            bm.spells[spell_0_Bone_Sword].spell.bullet_size = 2;
        }

        /// <summary>
        /// Switches to the charge when the target sits more than 90 degrees from the body's facing;
        /// nothing happens without a target body or when both stand on the same spot.
        /// </summary>
        private void CheckBehind()
        {
            Vector2 my_position = this.body.Position;

            if(bm.GetCurrentBehavior().target != null  && bm.GetCurrentBehavior().target.body != null){
                Vector2 target_position = bm.GetCurrentBehavior().target.body.Position;
                // Stays 0 when the positions coincide, because no direction exists between
                // identical points, so no charge starts.
                float angle = 0f;
                if (my_position != target_position)
                {
                    //Make sure we use the full 2pi on a single circle
                    float my_angle = body.Rotation % (2f * (float)Math.PI);

                    // The remainder above keeps the sign of a negative rotation; wrapping the
                    // difference below evens that out.
                    float angle_to_target = GetRadiansBetweenPoints(my_position, target_position);

                    // The gap is wrapped around the circle, so it lies between 0 and pi;
                    // for example a facing of 0.5 and a target at 3.0 give 2.5, which is more than
                    // pi/2 and starts the charge.
                    angle = Math.Abs(MathHelper.WrapAngle(angle_to_target - my_angle)); //of a range from 0 to 3.14

                    if (angle > (float)Math.PI / 2f) //If the angle between us is greater than 90 degrees, go to the charge
                    {
                        // Forcing the charge behavior leads to its arriving callback, StartCharge.
                        bm.GetNextBehavior(screen_source.time, behavior_1_CircleCharge);
                    } 
                }
                
            }
        }

        /// <summary>
        /// Holds the clasped pose for a timed span of 2, after which EndCharge runs; the charge
        /// particles are emitted over the same span of 2 while the camera shakes.
        /// </summary>
        private void StartCharge(Behavior b)
        {
            utm.InsertAnimationTimed(anim_0_clasped_charge, 2f, screen_source.time.gameTime, this.EndCharge, 4);

            screen_source.TriggerCameraShake(3.0f, 2.0f, false);
            TimedEmitter.Emit(screen_source, particle_charge, 2f, this, 1f);
        }

        /// <summary>
        /// Plays the release animation and fires the bone circle through the current behavior,
        /// which is still the charge; EndRelease is handed to the animation as its callback.
        /// </summary>
        private void EndCharge()
        {
            utm.InsertAnimation(anim_1_charge_release, this.EndRelease, 6);
            this.bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Bone_Spike_Circle);

            screen_source.TriggerPEMParticle(particle_release, this.MyPositionInPixels);
        }
        /// <summary>
        /// Returns control to the wander behavior, which closes the charge cycle.
        /// </summary>
        private void EndRelease()
        {
            this.bm.GetNextBehavior(screen_source.time, behavior_0_Wander);
        }



        /// <summary>
        /// Replaces the inherited table with a combiner entry and a RuneDropperData(2) rune entry,
        /// given 25 and 75 as their first arguments.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(25f, DropTable.DropCombiner, 2);
            drop_table.AddEntry(75f, Utilities.DropTable.DropRune, new RuneDropperData(2));
        }

        /// <summary>
        /// The remove_me guard keeps a repeated call from clearing the bonetrops and summons a
        /// second time.
        /// </summary>
        public override void Die(Hittable killer = null)
        {
            if (!this.remove_me)
            {
                // Each bonetrop still out bursts into bone particles and is removed.
                foreach (Bullet b in bm.spells[spell_5_Bonetrops].spell.bullets)
                {
                    screen_source.TriggerPEMParticle(particle_bone, b.MyPositionInPixels);
                    b.Die(true);
                }

                // Id 127 is Enemy_BigSkeletonSummon, whose ForceDie skips the revive logic, so the
                // summons die for good with the boss; FindAll returns a separate list, so the loop
                // is not disturbed if dying enemies leave the room's list.
                List<Enemy> kill = screen_source.current_room.enemies.FindAll(e => e.unique_object_id == 127);
                foreach (Enemy e in kill)
                {
                    e.ForceDie();
                }
                base.Die(killer);
            }
        }

        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
            // Bone particles appear only for hits above 2% of max hp: at 130 max hp, 3 damage
            // (2.3%) shows them and 2 damage (1.5%) does not.
            if (amount / this.max_hp > 0.02)
            {
                screen_source.TriggerPEMParticle(particle_bone, MyPositionInPixels + RandomPointInCircle(10f));
            }
            // Health is removed first, so the threshold checks below see the new value.
            base.RemoveHealth(amount, type);

            // Checks 20, 40, 60 and 80 percent; each threshold that HPCrossedThreshold reports
            // fires bonetrops and raises three summons, so a hit reported across two thresholds
            // brings two waves.
            for(int i = 20; i <= 80; i+=20)
            {
                if (this.HPCrossedThreshold(i / 100f))
                {
                    this.bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_5_Bonetrops);
                    for (int b = 0; b < 3; b++)
                    {
                        Enemy_BigSkeletonSummon bones = new Enemy_BigSkeletonSummon(screen_source, -1);
                        // Each summon is placed at a random point 3 away from the boss's body.
                        bones.ReadyGo(RandomPointOnCircle(body.Position, 3f));
                        screen_source.TriggerPEMParticle(particle_bone, bones.body.Position);
                    }
                }
            }
        }
    }
}
