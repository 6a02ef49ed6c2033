/*
 * Defines the second paladin boss, built like the third but with a Magic Missile spell and a Light
 * Sword dash. LoadContent registers sounds, a death particle, directional animations and a
 * lightsword animation, then builds the body. LoadBehaviors sets up Pickup and Chase on a new
 * BehaviorManager. Casting the dummy spell from Chase runs BeginLightswordDash, which freezes the
 * current behavior, draws an indicator circle and queues the lightsword animation. When that
 * animation ends, EndLightsowrdDash unfreezes Chase and force-fires the Light Sword spell, which
 * no behavior lists.
 */
using Runers.Utilities;
using Runers.ScreenSystem;

using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Factories;

namespace Runers.Objects
{
    class Enemy_FallenPaladins_PaladinTwo : Enemy
    {
        #region animations
        /// <summary>
        /// Index from utm.RegisterAnimation in LoadContent. It is played only by
        /// BeginLightswordDash through utm.InsertAnimation.
        /// </summary>
        private int lightsword_animation;
        #endregion

        #region behaviors
        /// <summary>
        /// Indices from bm.AddBehavior. EndLightsowrdDash unlocks behavior_Chase by index.
        /// </summary>
        private int behavior_Pickup;
        private int behavior_Chase;
        #endregion

        #region spells
        // Spell Ids
        private int spell_0_Spell_FallenPaladins_Magic_Missile;
        private int spell_1_Spell_FallenPaladins_DivineGuidance;
        /// <summary>
        /// Never listed in can_shoot_spells, so only ShootSpellOverride in EndLightsowrdDash fires
        /// it.
        /// </summary>
        private int spell_2_Spell_FallenPaladins_LightSword;
        /// <summary>
        /// Trigger spell: its registration carries BeginLightswordDash, and Chase lists it.
        /// </summary>
        private int spell_3_Dummy;

        #endregion

        #region constructors
        /// <summary>
        /// Sets only stats and flags; content, the body and behaviors come from LoadContent and
        /// LoadBehaviors.
        /// </summary>
        public Enemy_FallenPaladins_PaladinTwo(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // name
            name = "Paladin Two";

            // id
            unique_object_id = 93;

            // movement and direction
            base_move_speed = 25;

            // basic stats
            base_hp = 267;
            base_density = 1.0f;

            // sizes and on hit damage out
            body_size = 0.5f;
            base_damage_input = 0.2f;
            override_on_hit_max_hp = 30;


            is_boss = true;
            boss_handler_triggerer = true;
        }
        #endregion

        #region content and behavior loaders
        public override void LoadContent()
        {

            // Runs first so the assignments below replace any values the base sets for the same
            // fields.
            base.LoadContent();

            // particle
            particle_die = screen_source.RegisterPEMParticle("particles/enemies/lightboss2/paladin_die");

            // sounds
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // lightsword_animation
            lightsword_animation = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
               new Vector2(14, 32),
               new Point(3, 9),
               new Point(2, 9),
               new Point(0, 9),
               new Point(1, 9),
               new Point(3, 9),
               new Point(2, 9),
               new Point(0, 9),
               new Point(1, 9),
               new Point(3, 9),
               new Point(2, 9),
               new Point(0, 9),
               new Point(1, 9));
            // The twelve frames cycle the cast cells up (3,9), right (2,9), down (0,9) and left
            // (1,9) three times. The animation runs at 0.06, against 0.13 for walking.
            utm.SetSpeed(lightsword_animation, 0.06f);
            // Set to None, unlike the Reverse walking loops. The dash waits on this animation,
            // since EndLightsowrdDash is handed to InsertAnimation with it.
            utm.animations[lightsword_animation].animation_loop_behavior = uber_Texture.LoopBahvior.None;

            // texture left
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 5),
                new Point(1, 5),
                new Point(2, 5));
            // Each walk set takes three frames from one row (4 down, 5 left, 6 right, 7 up). Every
            // registration here repeats the same sheet, layout numbers and origin, so a sheet
            // layout change must reach every call.
            utm.SetSpeed(texture_left, 0.13f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // texture up
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 7),
                new Point(1, 7),
                new Point(2, 7));
            utm.SetSpeed(texture_up, 0.13f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // texture down
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 4),
                new Point(1, 4),
                new Point(2, 4));
            utm.SetSpeed(texture_down, 0.13f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // texture right
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 6),
                new Point(1, 6),
                new Point(2, 6));
            utm.SetSpeed(texture_right, 0.13f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // texture hurt left
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(1, 8));
            // Hurt frames come from row 8 and are held with SetPause 10. Cast frames come from row
            // 9 and are held with SetPause 20.
            utm.SetPause(texture_hurt_left, 10);

            // texture hurt up
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(3, 8));
            utm.SetPause(texture_hurt_up, 10);

            // texture hurt down
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 8));
            utm.SetPause(texture_hurt_down, 10);

            // texture hurt right
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(2, 8));
            utm.SetPause(texture_hurt_right, 10);

            // texture cast up
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(3, 9));
            // Row 9 cells are also the lightsword animation's frames, so remapping one changes
            // both.
            utm.SetPause(texture_cast_up, 20);

            // texture cast right
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(2, 9));
            utm.SetPause(texture_cast_right, 20);

            // texture cast down
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 9));
            utm.SetPause(texture_cast_down, 20);

            // texture cast left
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(1, 9));
            utm.SetPause(texture_cast_left, 20);

            // assign standard animation automatically
            utm.SetStandardAnimation(texture_down);

            // function
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // Created last. BeginLightswordDash reads body.Position, so the body must exist before
            // a dash can start.
            CreateStandardBody();

        }

        /// <summary>
        /// Replaces bm, so every stored spell and behavior index refers to the manager created
        /// here.
        /// </summary>
        public override void LoadBehaviors()
        {

            // initialize
            bm = new BehaviorManager();

            // register spells
            spell_0_Spell_FallenPaladins_Magic_Missile = bm.AddSpell(new Spells.Spell_FallenPaladins_Magic_Missile(this, false, -1), 1, 0, -1, -1);
            spell_1_Spell_FallenPaladins_DivineGuidance = bm.AddSpell(new Spells.Spell_FallenPaladins_DivineGuidance(this, false, -1), 1, 0, -1, -1);
            spell_2_Spell_FallenPaladins_LightSword = bm.AddSpell(new Spells.Spell_FallenPaladins_LightSword(this, false, -1), 1, 0, -1, -1);
            // The trailing arguments attach BeginLightswordDash. The cooldown of 10 on the next
            // line limits how often Chase can begin a dash.
            spell_3_Dummy = bm.AddSpell(new Spells.Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1, BeginLightswordDash);
            (bm.spells[spell_3_Dummy].spell as Spells.Spell_Dummy).SetCooldown(10);

            // register behaviors
            behavior_Pickup = bm.AddBehavior();
            bm.behaviors[behavior_Pickup].title = "Pickup";
            // Pickup casts nothing, keeps a preferred distance of 15 and re-finds its direction
            // each step.
            bm.behaviors[behavior_Pickup].can_shoot = false;
            bm.behaviors[behavior_Pickup].preferred_distance = 15;
            bm.behaviors[behavior_Pickup].find_direction_every_step = true;
            bm.behaviors[behavior_Pickup].arriving_callback = delegate
             {
                 // Speed rises to 50 while Pickup is active.
                 base_move_speed = 50;
             };
            bm.behaviors[behavior_Pickup].departing_callback = delegate
            {
                // Must equal the constructor's value of 25, or leaving Pickup would change the
                // paladin's normal speed.
                base_move_speed = 25;
            };

            behavior_Chase = bm.AddBehavior();
            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase lists spells 0, 1 and 3. Spell 2 stays out so the dash is reachable only
            // through the dummy callback.
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_FallenPaladins_Magic_Missile);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Spell_FallenPaladins_DivineGuidance);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_3_Dummy);

        }
        #endregion

        #region spells_functions
        /// <summary>
        /// Passed as the dummy spell's callback in LoadBehaviors.
        /// </summary>
        private void BeginLightswordDash()
        {
            // Locks whichever behavior is current, so the paladin stays in place and casts nothing
            // during the animation.
            bm.GetCurrentBehavior().can_move = false;
            bm.GetCurrentBehavior().can_shoot = false;

            // Drawn once, with radius 6, where the paladin stands when the dash starts.
            LightningDrawer.DrawIndicatorCircle(screen_source, body.Position, 6f);

            // EndLightsowrdDash is given as the follow-up, so the Light Sword fires only after the
            // animation.
            utm.InsertAnimation(lightsword_animation, EndLightsowrdDash, 1);
        }

        /// <summary>
        /// Unlocks Chase, the only behavior that can start the dash, even if the behavior changed
        /// during the animation.
        /// </summary>
        private void EndLightsowrdDash()
        {
            bm.behaviors[behavior_Chase].can_move = true;
            bm.behaviors[behavior_Chase].can_shoot = true;

            // Fired through the current behavior, which may have changed from Chase, and forced
            // past the can_shoot_spells list that omits spell 2.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_FallenPaladins_LightSword);
        }
        #endregion

    }
}
