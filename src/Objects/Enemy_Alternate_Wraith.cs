/*
 * Defines a boss enemy that draws every pose from one sprite sheet and runs in two spell phases.
 * The constructor fixes its stats. LoadContent then registers its death particle and its death and
 * hit sounds. It also registers twelve animations: four three-frame directional loops, four
 * single-frame hurt poses and four single-frame cast poses. After that it scales them, wires the
 * base-class delegate hooks and finally builds the physics body. The parameterless LoadBehaviors
 * builds phase 1, with a wander behavior and two spells, while LoadBehaviors(2) rebuilds the
 * manager with a third spell added.
 */
#region Using Statements
using Microsoft.Xna.Framework;
#endregion

namespace Runers.Objects
{
	/// <summary>
	/// Boss variant whose stats are fixed in the constructor and whose spell set depends on the
	/// phase passed to LoadBehaviors.
	/// </summary>
	class Enemy_Alternate_Wraith : Enemy
    {
        /// <summary>
        /// Indices returned by the BehaviorManager's AddBehavior and AddSpell. They refer to the bm
        /// instance that issued them, and each LoadBehaviors call reassigns them against a new
        /// manager.
        /// </summary>
        int behavior_Wander;
        int spell_0_Spell_Shadow_Wraith_BlackWind;
        int spell_1_Spell_Shadow_Wraith_DarkScythe;
        /// <summary>
        /// Set only by LoadBehaviors(2); until then it holds the int default of 0.
        /// </summary>
        int spell_2_Spell_Shadow_Wraith_WraithSlumber;

		/// <summary>
		/// unique_id_override goes only to the base constructor; unique_object_id is then set to
		/// 100 regardless of what was passed.
		/// </summary>
		public Enemy_Alternate_Wraith(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override)
			: base(source, unique_id_override)
		{
			name = "Alternate Wraith";
			unique_object_id = 100;
            base_move_speed = 20;
			base_hp = 1200;
			base_density = 1;
			body_size = 0.8f;
            override_on_hit_max_hp = 30;
            is_boss = true;
		}

        public override void LoadContent()
        {
            // Base content loads first, so the registrations below add to what it prepared; utm
            // and screen_source are inherited members used here without being created.
            base.LoadContent();

            // Three death and three hit sound variants are registered, and each group shares one
            // volume of 0.8.
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
            s_die_volume = 0.8f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
            s_hit_volume = 0.8f;

            // Every animation cuts frames from the same sprite sheet with identical layout
            // arguments. The origin is (28/2, 64/2) = (14, 32) in integer arithmetic, and only the
            // Point list that picks the frames differs.
            texture_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(0, 5), new Point(1, 5), new Point(2, 5)
                    });
            // Movement loops run three frames at speed 0.13 with Reverse loop behavior, set
            // through the animations list at the index RegisterAnimation returned.
            utm.SetSpeed(texture_left, (float)0.13);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(0, 7), new Point(1, 7), new Point(2, 7)
                    });
            utm.SetSpeed(texture_up, (float)0.13);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(0, 4), new Point(1, 4), new Point(2, 4)
                    });
            utm.SetSpeed(texture_down, (float)0.13);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(0, 6), new Point(1, 6), new Point(2, 6)
                    });
            utm.SetSpeed(texture_right, (float)0.13);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            // Hurt poses are single frames sharing second coordinate 8 and held with a pause of
            // 10; the cast poses below use coordinate 9 and twice that pause, 20.
            texture_hurt_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(1, 8)
                    });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(3, 8)
                    });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(0, 8)
                    });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(2, 8)
                    });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(3, 9)
                    });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(2, 9)
                    });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(0, 9)
                    });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4,
                new Vector2(28 / 2 + 0, 64 / 2 + 0),
                new Point[] {
                        new Point(1, 9)
                    });
            utm.SetPause(texture_cast_left, 20);

            // The down-facing movement loop becomes the standard animation.
            utm.SetStandardAnimation(texture_down);

            // Scales every animation currently in utm by 1.4, including any that base.LoadContent
            // added. It runs after all twelve registrations, so an animation registered after this
            // loop would stay unscaled.
            for (int i = 0; i < utm.animations.Count; i++)
            {
                utm.SetScale(i, (float)1.4);
            }

            // The handlers are plugged into the base class's delegate fields only after every
            // sound and texture field above has been assigned.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            // The physics body is created last; spells such as Spell_Shadow_Wraith_UnholyDevil
            // read owner.body.Rotation when shooting, so they need the body to exist.
            CreateStandardBody();
        }

        public override void LoadBehaviors()
		{
            // The parameterless override always starts phase 1; phase 2 is reached only by calling
            // LoadBehaviors(2) directly.
            LoadBehaviors(1);
		}

        public void LoadBehaviors(int phase)
        {
            // Each phase builds a fresh BehaviorManager, so switching phase discards the old
            // behaviors, spells and their indices. A phase other than 1 or 2 leaves bm and the
            // index fields untouched.
            if (phase == 1)
            {
                bm = new Utilities.BehaviorManager();

                behavior_Wander = bm.AddBehavior();
                // Spells are built with setup false and unique id -1, with this enemy as owner.
                spell_0_Spell_Shadow_Wraith_BlackWind = bm.AddSpell(new Spells.Spell_Shadow_Wraith_BlackWind(this, false, -1));
                spell_1_Spell_Shadow_Wraith_DarkScythe = bm.AddSpell(new Spells.Spell_Shadow_Wraith_DarkScythe(this, false, -1));
                bm.behaviors[behavior_Wander].title = "Wander";
                // Wander picks random directions, with a direction cooldown of 1.0 and a target
                // cooldown of 0.1, so ten target checks fit in one direction check.
                bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
                bm.behaviors[behavior_Wander].direction_check_cooldown = 1.0f;
                bm.behaviors[behavior_Wander].target_check_cooldown = 0.1f;
            }
            else if (phase == 2)
            {
                // Phase 2 repeats phase 1 and adds WraithSlumber as a third spell; the wander
                // settings are duplicated, so editing one branch leaves the other unchanged.
                bm = new Utilities.BehaviorManager();

                behavior_Wander = bm.AddBehavior();
                spell_0_Spell_Shadow_Wraith_BlackWind = bm.AddSpell(new Spells.Spell_Shadow_Wraith_BlackWind(this, false, -1));
                spell_1_Spell_Shadow_Wraith_DarkScythe = bm.AddSpell(new Spells.Spell_Shadow_Wraith_DarkScythe(this, false, -1));
                spell_2_Spell_Shadow_Wraith_WraithSlumber = bm.AddSpell(new Spells.Spell_Shadow_Wraith_WraithSlumber(this, false, -1));
                bm.behaviors[behavior_Wander].title = "Wander";
                bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
                bm.behaviors[behavior_Wander].direction_check_cooldown = 1.0f;
                bm.behaviors[behavior_Wander].target_check_cooldown = 0.1f;
            }
        }

        public override void RemoveHealth(float amount, Hittable.RemoveHealthType type)
        {
        }
	}
}
