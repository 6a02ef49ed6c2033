/*
 * Sets up a spell-casting enemy whose behavior depends on the phase flag passed to its
 * constructor. The constructor fills in base stats. LoadContent registers sounds, animations and
 * callbacks, then builds the physics body. LoadBehaviors builds a BehaviorManager in which a chase
 * behavior and a wander behavior hand control to each other in an endless loop. Die tells an
 * optional Enemy_Shadow_Wraith_Handler about the death before the base death logic runs, so a
 * handler that spawned this mage can keep track of its linked summons.
 */
using UberLibrary;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    /// <summary>
    /// Summoned mage that stays at range and casts spells; a phase-two instance also gets the Agony
    /// spell.
    /// </summary>
    class Enemy_Wraith_Mage: Enemy
    {
        /// <summary>
        /// Left null when the mage is not linked to a handler; Die checks for null before using it.
        /// </summary>
        public Enemy_Shadow_Wraith_Handler handler=null;
        /// <summary>
        /// Chooses which branch of LoadBehaviors runs, so it has to be set, here in the
        /// constructor, before LoadBehaviors is called.
        /// </summary>
        bool phaseTwoSummon;
        /// <summary>
        /// The behavior fields hold the indices that BehaviorManager.AddBehavior returns, and each
        /// index is used to reach its entry in bm.behaviors.
        /// </summary>
        int behavior_Follow;
        int behavior_Wander;
        /// <summary>
        /// The spell fields keep the index returned by bm.AddSpell for each spell registered.
        /// </summary>
        int spell_0_Spell_ObsidianCloud;
        int spell_1_Spell_ChaosSlumber;
        int spell_2_Spell_Agony;
        /// <summary>
        /// The id override is passed to the base constructor, and unique_object_id is then set to a
        /// fixed value for this enemy type.
        /// </summary>
        public Enemy_Wraith_Mage(PhysicsGameScreen source, int unique_id_override, bool phaseTwo)
            : base(source, unique_id_override)
        {
            this.name = "Wraith Mage";
            this.unique_object_id = 98;
            base_move_speed = 20;
            base_hp = 25;
            base_density = 1;
            body_size = 0.5f;
            phaseTwoSummon = phaseTwo;
        }
       
        /// <summary>
        /// Calls base.LoadContent first and then overwrites the sound, particle and texture fields
        /// it uses, finishing with CreateStandardBody once body_size is known.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;
            // All four walk animations come from the same sheet with the same layout arguments and
            // origin; they differ only in the second coordinate of their three frame Points (5
            // left, 7 up, 4 down, 6 right).
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(0, 5),
                new Microsoft.Xna.Framework.Point(1, 5),
                new Microsoft.Xna.Framework.Point(2, 5)});
            utm.SetSpeed(texture_left, 0.13f);
            // Only the looping walk animations get the Reverse loop behavior; the single-frame
            // hurt and cast poses below get SetPause instead of SetSpeed.
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(0, 7),
                new Microsoft.Xna.Framework.Point(1, 7),
                new Microsoft.Xna.Framework.Point(2, 7)});
            utm.SetSpeed(texture_up, 0.13f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(0, 4),
                new Microsoft.Xna.Framework.Point(1, 4),
                new Microsoft.Xna.Framework.Point(2, 4)});
            utm.SetSpeed(texture_down, 0.13f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(0, 6),
                new Microsoft.Xna.Framework.Point(1, 6),
                new Microsoft.Xna.Framework.Point(2, 6)});
            utm.SetSpeed(texture_right, 0.13f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            //hits
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(1, 8)});
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(3, 8)});
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(0, 8)});
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(2, 8)});
            utm.SetPause(texture_hurt_right, 10);
            //cast
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(3, 9)});
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(2, 9)});
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(0, 9)});
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
                new Microsoft.Xna.Framework.Vector2(14, 32), new Microsoft.Xna.Framework.Point[] {
                new Microsoft.Xna.Framework.Point(1, 9)});
            utm.SetPause(texture_cast_left, 20);
            // The downward walk animation is the default one shown.
            utm.SetStandardAnimation(texture_down);
            //behavoir
            this.on_hit_sound_function = OnHitSoundFunction3;
            this.on_hit_texture_function = OnHitTextureFunction4D;
            this.spell_cast_texture_function = SpellCastTextureFunction4D;
            this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
            this.die_sound_function = DieSoundFunction3;

            // Runs last so the body is built from body_size and base_density as set in the
            // constructor.
            CreateStandardBody();
        }
        /// <summary>
        /// Both branches build the same chase and wander pair; the phase-two branch differs only by
        /// registering the extra Agony spell.
        /// </summary>
        public override void LoadBehaviors()
        {
            if (!phaseTwoSummon)
            {
                // A new manager replaces any earlier bm, so calling this again discards previously
                // registered spells and behaviors.
                bm = new BehaviorManager();
                // Both spells are registered with the same arguments, so neither is weighted
                // differently from the other in the call.
                spell_0_Spell_ObsidianCloud =  bm.AddSpell(new Spell_Shadow_Wraith_ObsidianCloud(this, false,-1), 1.0f, 0, -1, -1, 0.0f, 1.0f);
                spell_1_Spell_ChaosSlumber = bm.AddSpell(new Spell_Shadow_Wraith_ChaosSlumber(this, false, -1), 1.0f, 0, -1, -1, 0.0f, 1.0f);
                behavior_Follow = bm.AddBehavior();
                behavior_Wander = bm.AddBehavior();
                // Chase keeps looking at its target and rechecks direction and target every 0.1,
                // zigzagging by 30 degrees while it moves.
                bm.behaviors[behavior_Follow].title = "Chase";
                bm.behaviors[behavior_Follow].zigs = true;
                bm.behaviors[behavior_Follow].zig_degrees = 30;
                bm.behaviors[behavior_Follow].look_at_target = true;
                bm.behaviors[behavior_Follow].direction_check_cooldown = 0.1f;
                bm.behaviors[behavior_Follow].target_check_cooldown = 0.1f;
                // Preferred and minimum distances are both 6 and the maximum is 7, leaving a band
                // one unit wide in which the mage strafes instead of closing in.
                bm.behaviors[behavior_Follow].preferred_distance = 6;
                bm.behaviors[behavior_Follow].minimum_distance = 6;
                bm.behaviors[behavior_Follow].maximum_distance = 7;
                bm.behaviors[behavior_Follow].strafe_if_in_preffered_distance = true;
                // Chase passes control to Wander when the target is inside the distance band, and
                // Wander passes it back after 6, so the two alternate with no end state.
                bm.behaviors[behavior_Follow].next_behavior = behavior_Wander;
                int rand_time = Globals.RandomIntBetween(6, 13);
                bm.behaviors[behavior_Follow].ends_if_inside_range_bound = true;
                //wander
                bm.behaviors[behavior_Wander].title = "Wander";
                // Wander looks for a direction on every step and may aim at the closest hostile or
                // at a random point; it does not face its target, and it rechecks target every 3.0
                // and direction every 2.0.
                bm.behaviors[behavior_Wander].find_direction_every_step = true;
                bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
                bm.behaviors[behavior_Wander].new_target_random_point = true;
                bm.behaviors[behavior_Wander].look_at_target = false;
                bm.behaviors[behavior_Wander].target_check_cooldown = 3.0f;
                bm.behaviors[behavior_Wander].direction_check_cooldown = 2.0f;
                bm.behaviors[behavior_Wander].next_behavior = behavior_Follow;
                bm.behaviors[behavior_Wander].ends_at_time = 6;
            }
            else
            {
                // The same configuration as above, repeated so a phase-two mage also gets Agony.
                bm = new BehaviorManager();
                spell_0_Spell_ObsidianCloud = bm.AddSpell(new Spell_Shadow_Wraith_ObsidianCloud(this, false, -1), 1.0f, 0, -1, -1, 0.0f, 1.0f);
                spell_1_Spell_ChaosSlumber = bm.AddSpell(new Spell_Shadow_Wraith_ChaosSlumber(this, false, -1), 1.0f, 0, -1, -1, 0.0f, 1.0f);
                // Only phase-two mages set this index.
                spell_2_Spell_Agony = bm.AddSpell(new Spell_Shadow_Wraith_Agony(this, false, -1), 1.0f, 0, -1, -1, 0.0f, 1.0f);
                behavior_Follow = bm.AddBehavior();
                behavior_Wander = bm.AddBehavior();
                bm.behaviors[behavior_Follow].title = "Chase";
                bm.behaviors[behavior_Follow].zigs = true;
                bm.behaviors[behavior_Follow].zig_degrees = 30;
                bm.behaviors[behavior_Follow].look_at_target = true;
                bm.behaviors[behavior_Follow].direction_check_cooldown = 0.1f;
                bm.behaviors[behavior_Follow].target_check_cooldown = 0.1f;
                bm.behaviors[behavior_Follow].preferred_distance = 6;
                bm.behaviors[behavior_Follow].minimum_distance = 6;
                bm.behaviors[behavior_Follow].maximum_distance = 7;
                bm.behaviors[behavior_Follow].strafe_if_in_preffered_distance = true;
                bm.behaviors[behavior_Follow].next_behavior = behavior_Wander;
                int rand_time = Globals.RandomIntBetween(6, 13);
                bm.behaviors[behavior_Follow].ends_if_inside_range_bound = true;
                //wander
                bm.behaviors[behavior_Wander].title = "Wander";
                bm.behaviors[behavior_Wander].find_direction_every_step = true;
                bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
                bm.behaviors[behavior_Wander].new_target_random_point = true;
                bm.behaviors[behavior_Wander].look_at_target = false;
                bm.behaviors[behavior_Wander].target_check_cooldown = 3.0f;
                bm.behaviors[behavior_Wander].direction_check_cooldown = 2.0f;
                bm.behaviors[behavior_Wander].next_behavior = behavior_Follow;
                bm.behaviors[behavior_Wander].ends_at_time = 6;
            }
        }
        /// <summary>
        /// If remove_me is already set, a repeated call neither notifies the handler again nor runs
        /// base.Die again.
        /// </summary>
        public override void Die()
        {
            if (remove_me)
                return;
            // The handler is told before base.Die runs, so while the handler reacts, this object
            // has not yet gone through the base death logic.
            if (handler != null) handler.LinkedSummonDie(this);
            base.Die();
        }
    }
}
