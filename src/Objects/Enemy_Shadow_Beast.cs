/*
 * Defines an enemy that chases its target and carries two spells, built on a shared Enemy base
 * class. The constructor fixes its base stats and identity. LoadContent registers its death
 * particle, sounds and twelve sprite animations from one sheet, then fills the base class's
 * handler slots with shared variants. LoadBehaviors builds a behavior manager with one chase
 * behavior and two spells, then tunes each one through the index that registration returned.
 */
using System.Collections.Generic;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Enemy_Shadow_Beast : Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior, used afterwards to reach this behavior inside
        /// bm.behaviors.
        /// </summary>
        int behavior_Chase;

        /// <summary>
        /// Indices returned by bm.AddSpell into bm.spells, kept so each spell's settings can be
        /// changed after it is registered.
        /// </summary>
        int spell_Unholy_Devil;
        int spell_Shred;

        public Enemy_Shadow_Beast(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryShadowBeastName;
            // Set after the base constructor has run, so every instance gets 167 here whatever
            // unique_id_override was passed to the base.
            unique_object_id = 167;

            base_move_speed = 45f;
            base_hp = 150;
            base_density = 1f;
            body_size = 0.5f;

            entity_type = EntityType.Beast;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Each load replaces spells with a new empty list.
            spells = new List<Spell>();

            s_hit_volume = 0.085f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");

            // Every animation reads the same sheet with the same layout arguments, so only the
            // Point list differs. Each walk list keeps its second coordinate fixed across three
            // frames: 2 for left, 4 for up, 1 for down and 3 for right. Walk animations get speed
            // .35, Reverse looping and the movement multiplier.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, .35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, .35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, .35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Cast animations use rows 8, 7, 5 and 6 for up, right, down and left. They get
            // Reverse looping and the movement multiplier like the walk set, but no SetSpeed call.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Hurt animations hold a single frame each from row 9: column 2 for left, 3 for up, 0
            // for down and 1 for right. Each gets a pause of 10 and no loop behavior setting.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark",
                32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                    new Point[] { new Point(2, 9)});
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark",
                32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                    new Point[] { new Point(3, 9)});
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark",
                32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                    new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_dark",
                32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                    new Point[] { new Point(1, 9) });
            utm.SetPause(texture_hurt_right, 10);

            // The down-facing walk animation is the default.
            utm.SetStandardAnimation(texture_down);

            // These fill base class handler slots with shared variants: three-sound hit and death
            // handlers, four-direction texture handlers, the timed cast texture handler, the
            // standard collision attack and its single attack sound.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // The body must exist before the melee collision and separation handlers can be
            // attached to its events.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // Chase is the only movement behavior this enemy registers.
            behavior_Chase = bm.AddBehavior();

            // Both spells are registered with identical numeric arguments, so they differ only in
            // spell type and in the settings changed below.
            spell_Unholy_Devil = bm.AddSpell(new Spell_UnholyDevil(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            spell_Shred = bm.AddSpell(new Spell_DarkBoss2_Shred(this, false, -1), 1, 0, -1, -1, 0, 1, null);

            bm.behaviors[behavior_Chase].title = "Chase";
            // Zigzagging is enabled with a 20 degree offset and a 0.6 preference, and the
            // direction check runs on a 0.5 cooldown.
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;
            bm.behaviors[behavior_Chase].zig_preference = .6f;
            bm.behaviors[behavior_Chase].direction_check_cooldown = .5f;

            // Unholy Devil gets both a bullet speed and a bullet size.
            bm.spells[spell_Unholy_Devil].spell.bullet_speed = .5f;
            bm.spells[spell_Unholy_Devil].spell.bullet_size = 1.5f;

            // Only the bullet size is set for Shred, so its bullet speed stays at whatever the
            // spell gives it.
            bm.spells[spell_Shred].spell.bullet_size = 1.5f; 
        }

        /// <summary>
        /// Empty, so the champion form of this enemy adds no behaviors or spells here.
        /// </summary>
        public override void LoadChampionBehaviors()
        {
            //none
        }
    }
}
