/*
 * Defines the third paladin boss. The constructor sets its numeric stats, and LoadContent
 * registers its sounds, its death particle, its directional animations and a spree animation, then
 * builds the physics body. LoadBehaviors creates a fresh BehaviorManager with a Pickup behavior
 * and a Chase behavior. While chasing it can cast a dummy spell whose callback,
 * BeginHomewardBoundSpree, freezes the current behavior, draws an indicator circle and queues the
 * spree animation. When that animation ends, EndHomewardBoundSpree unfreezes Chase and force-fires
 * the Homeward Bound Spree spell, which no behavior lists, so this chain is the only path here
 * that casts it.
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
    class Enemy_FallenPaladins_PaladinThree : Enemy
    {
        #region animations
        /// <summary>
        /// Index returned by utm.RegisterAnimation in LoadContent. It is played only through
        /// utm.InsertAnimation at the start of a spree, never as a directional texture.
        /// </summary>
        private int homewardbound_spree_animation;
        #endregion

        #region behaviors
        /// <summary>
        /// Indices returned by bm.AddBehavior in LoadBehaviors. EndHomewardBoundSpree reads
        /// behavior_Chase by index, so both fields are only meaningful for the manager built there.
        /// </summary>
        private int behavior_Pickup;
        private int behavior_Chase;
        #endregion

        #region spells
        // Spell Ids
        private int spell_0_Spell_FallenPaladins_Lightwave;
        private int spell_1_Spell_FallenPaladins_DivineGuidance;
        /// <summary>
        /// Never added to any can_shoot_spells list, so only the ShootSpellOverride call in
        /// EndHomewardBoundSpree fires it.
        /// </summary>
        private int spell_2_Spell_FallenPaladins_Homeward_Bound_Spree;
        private int spell_3_Spell_FallenPaladins_Magic_Missile_Splash;
        /// <summary>
        /// The trigger spell: its registration carries BeginHomewardBoundSpree, and Chase lists it,
        /// so casting it is what starts a spree.
        /// </summary>
        private int spell_4_Dummy;


        #endregion

        #region constructors
        /// <summary>
        /// Only numbers and flags are set here; content, the body and behaviors are created in
        /// LoadContent and LoadBehaviors.
        /// </summary>
        public Enemy_FallenPaladins_PaladinThree(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // name
            name = "Paladin Three";

            // id
            unique_object_id = 94;

            // movement and direction
            base_move_speed = 27;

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

            // Called first so the assignments below replace any values the base sets for the same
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

            // homewardbound_spree_animation
            homewardbound_spree_animation = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4,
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
            // The twelve frames repeat the four cast cells three times, in the order (3,9) up,
            // (2,9) right, (0,9) down, (1,9) left, matching the cast poses registered below. The
            // animation gets its own speed of 0.06, against 0.13 for walking.
            utm.SetSpeed(homewardbound_spree_animation, 0.06f);
            // Set to None, while the walking sets use Reverse. The spell depends on this animation
            // ending, because EndHomewardBoundSpree is handed to InsertAnimation along with it.
            utm.animations[homewardbound_spree_animation].animation_loop_behavior = uber_Texture.LoopBahvior.None;

            // texture left
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_light_mage/novice_light_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14, 32),
                new Point(0, 5),
                new Point(1, 5),
                new Point(2, 5));
            // Each walk set is three frames from one row (4 down, 5 left, 6 right, 7 up) and loops
            // with Reverse. Every registration in this method repeats the same sheet path, layout
            // numbers and origin, so a change to the sheet layout has to be made in every call.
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
            // Hurt poses are single frames from row 8 and cast poses single frames from row 9.
            // They are held with SetPause, 10 for hurt and 20 for cast, rather than given a speed.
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
            // Row 9 cells are shared with the spree animation, so remapping a cast pose changes
            // the spree frames too.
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

            // Built after the animations are registered. BeginHomewardBoundSpree later reads
            // body.Position, so the body must exist before a spree can start.
            CreateStandardBody();

        }

        /// <summary>
        /// Assigns a new BehaviorManager to bm, so every index stored in the spell and behavior
        /// fields comes from this call. Calling it again rebuilds all of them.
        /// </summary>
        public override void LoadBehaviors()
        {

            // initialize
            bm = new BehaviorManager();

            // register spells
            spell_0_Spell_FallenPaladins_Lightwave = bm.AddSpell(new Spells.Spell_FallenPaladins_Lightwave(this, false, -1), 1, 0, -1, -1);
            spell_1_Spell_FallenPaladins_DivineGuidance = bm.AddSpell(new Spells.Spell_FallenPaladins_DivineGuidance(this, false, -1), 1, 0, -1, -1);
            spell_2_Spell_FallenPaladins_Homeward_Bound_Spree = bm.AddSpell(new Spells.Spell_FallenPaladins_Homeward_Bound_Spree(this, false, -1), 1, 0, -1, -1);
            spell_3_Spell_FallenPaladins_Magic_Missile_Splash = bm.AddSpell(new Spells.Spell_FallenPaladins_Magic_Missile_Splash(this, false, -1), 1, 0, -1, -1);
            // The trailing arguments attach BeginHomewardBoundSpree to the dummy. The cooldown of
            // 10 set on the next line limits how often Chase can start a spree.
            spell_4_Dummy = bm.AddSpell(new Spells.Spell_Dummy(this, false, -1), 1, 0, -1, -1, 0, 1, BeginHomewardBoundSpree);
            (bm.spells[spell_4_Dummy].spell as Spells.Spell_Dummy).SetCooldown(10);

            // register behaviors
            behavior_Pickup = bm.AddBehavior();
            bm.behaviors[behavior_Pickup].title = "Pickup";
            // Pickup casts nothing, keeps a preferred distance of 15 and recomputes its direction
            // on every step.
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
                // Must equal the constructor's base_move_speed of 27, or leaving Pickup would
                // permanently change the paladin's normal speed.
                base_move_speed = 27;
            };

            behavior_Chase = bm.AddBehavior();
            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase lists spells 0, 1, 3 and 4. Leaving out spell 2 keeps the spree reachable only
            // through the dummy's callback.
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Spell_FallenPaladins_Lightwave);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Spell_FallenPaladins_DivineGuidance);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_3_Spell_FallenPaladins_Magic_Missile_Splash);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_4_Dummy);

        }
        #endregion

        #region spells_functions
        /// <summary>
        /// Passed as the dummy spell's callback in LoadBehaviors.
        /// </summary>
        private void BeginHomewardBoundSpree()
        {
            // Locks movement and casting on whichever behavior is current, so the paladin stands
            // still and casts nothing while the spree animation plays.
            bm.GetCurrentBehavior().can_move = false;
            bm.GetCurrentBehavior().can_shoot = false;

            // Drawn once, with radius 6, at the position the paladin holds when the spree begins.
            LightningDrawer.DrawIndicatorCircle(screen_source, body.Position, 6f);

            // EndHomewardBoundSpree is given as this animation's follow-up, so the spell fires
            // only after the animation.
            utm.InsertAnimation(homewardbound_spree_animation, EndHomewardBoundSpree, 1);
        }

        /// <summary>
        /// Unlocks Chase, the only behavior that can start the spree, even if the behavior
        /// changed while the animation played.
        /// </summary>
        private void EndHomewardBoundSpree()
        {
            bm.behaviors[behavior_Chase].can_move = true;
            bm.behaviors[behavior_Chase].can_shoot = true;

            // Fired through the current behavior, which may no longer be Chase, and forced past
            // the can_shoot_spells list that excludes spell 2.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_2_Spell_FallenPaladins_Homeward_Bound_Spree);
        }
        #endregion

    }
}
