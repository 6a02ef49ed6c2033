/*
 * Defines a slow, high-health boss that is flagged as not targetable, is drawn with a very
 * transparent effect, wanders at random and casts one spell. LoadContent registers twelve
 * animations from one sprite sheet (walking, hurt and casting poses for four directions) and
 * scales all of them. It then wires the four-direction hit, cast and movement handlers and creates
 * the body. LoadBehaviors takes a phase number, but phases 1 and 2 build the same wander behavior
 * and spell. Collision handling is routed to the walls-only handler.
 */
using Runers.ScreenSystem;
using FarseerPhysics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Krypton.Lights;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_Shadow_Wraith : Enemy
    {
        #region Behaviors

        /// <summary>
        /// Index of the wander behavior. It is reassigned, with the spell index below, whenever
        /// LoadBehaviors(int) rebuilds the manager.
        /// </summary>
        int behavior_Wander;
        int spell_0_Spell_Shadow_Wraith_WanderingSpirit;

        #endregion

        #region Inherited Methods

        public Enemy_Shadow_Wraith(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Shadow Wraith";
            unique_object_id = 97;

            base_move_speed = 20;
            base_hp = 1200;
            base_density = 1f;
            body_size = 0.8f;

            override_on_hit_max_hp = 30;

            is_boss = true;

            // Together with the walls-only CollisionEvent, this keeps the wraith out of normal
            // targeting and contact handling paths.
            targetable = false;

            draw_effect_technique = "VeryTransparent";
        }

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

            // Each walk animation uses three frames from one row of the sheet (down row 4, left 5,
            // right 6, up 7), looped with Reverse at speed 0.13.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[3] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.SetSpeed(texture_left, 0.13f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[3] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.SetSpeed(texture_up, 0.13f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[3] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_down, 0.13f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[3] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.SetSpeed(texture_right, 0.13f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // Hurt poses are single frames from row 8 (column 0 down, 1 left, 2 right, 3 up), held
            // with a pause of 10. The cast poses below use row 9 with the same column order and a
            // pause of 20.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[1] { new Point(1, 8) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[1] { new Point(3, 8) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[1] { new Point(0, 8) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[1] { new Point(2, 8) });
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                 28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[1] { new Point(3, 9) });
            utm.SetPause(texture_cast_up, 20);

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[1] { new Point(2, 9) });
            utm.SetPause(texture_cast_right, 20);

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[1] { new Point(0, 9) });
            utm.SetPause(texture_cast_down, 20);

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_dark_mage/novice_dark_mage_sprite_sheet",
                28, 0, 48, 0, 5, 4, new Vector2(14, 32), new Point[1] { new Point(1, 9) });
            utm.SetPause(texture_cast_left, 20);

            // The walk-down animation is the default pose.
            utm.SetStandardAnimation(texture_down);

            // Every animation registered in utm by this point, including any added by
            // base.LoadContent, is scaled to 1.4.
            for (int i = 0; i < utm.animations.Count; i++)
            {
                utm.SetScale(i, 1.4f);
            }

            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            // The body is created before collision_category_override is assigned.
            CreateStandardBody();

            collision_category_override = Category.Cat12;
        }

        /// <summary>
        /// The parameterless override always builds phase 1.
        /// </summary>
        public override void LoadBehaviors()
        {
            LoadBehaviors(1);
        }

        /// <summary>
        /// Phases 1 and 2 produce identical setups: one wander behavior that picks a random target
        /// point and a random direction (target re-check every 1.5, direction every 2), plus the
        /// wandering spirit spell. Any other phase value leaves bm unchanged.
        /// </summary>
        public void LoadBehaviors(int phase)
        {
            if (phase == 1)
            {
                bm = new BehaviorManager();
                behavior_Wander = bm.AddBehavior();

                spell_0_Spell_Shadow_Wraith_WanderingSpirit = bm.AddSpell(
                        new Spells.Spell_Shadow_Wraith_WanderingSpirit(this, false, -1),
                        1f, 0, -1f, -1, 0f, 1f, null);

                bm.behaviors[behavior_Wander].title = "Wander";
                bm.behaviors[behavior_Wander].new_target_random_point = true;
                bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
                bm.behaviors[behavior_Wander].target_check_cooldown = 1.5f;
                bm.behaviors[behavior_Wander].direction_check_cooldown = 2f;

            }
            else if (phase == 2)
            {
                bm = new BehaviorManager();
                behavior_Wander = bm.AddBehavior();

                spell_0_Spell_Shadow_Wraith_WanderingSpirit = bm.AddSpell(
                        new Spells.Spell_Shadow_Wraith_WanderingSpirit(this, false, -1),
                        1f, 0, -1f, -1, 0f, 1f, null);

                bm.behaviors[behavior_Wander].title = "Wander";
                bm.behaviors[behavior_Wander].new_target_random_point = true;
                bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
                bm.behaviors[behavior_Wander].target_check_cooldown = 1.5f;
                bm.behaviors[behavior_Wander].direction_check_cooldown = 2f;

            }
        }

        /// <summary>
        /// Every contact is passed to the walls-only handler, and its result is returned as the
        /// collision result.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return CollisionEventWallsOnly(a, b, c);
        }

        #endregion
    }
}
