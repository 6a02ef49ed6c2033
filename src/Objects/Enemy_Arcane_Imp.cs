/*
 * Defines a demon enemy that keeps its distance and casts. The constructor sets base stats and a
 * small shadow. LoadContent registers hit and death sounds, twelve animations from one sprite
 * sheet, and the base-class hit, cast, direction and death handlers, then builds the body and
 * attaches a light. No collision handler, contact attack or on-hit buff is set up here, so contact
 * behavior is left to the Enemy base class. LoadBehaviors builds a zigzagging, strafing chase that
 * holds a distance of 13 and carries two Spell_RemoteDevils instances; InitDropTable sets loot
 * with champion extras.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using ProjectMercury;
using ProjectMercury.Emitters;
using Runers.Utilities;
using Runers.Objects.Spells;
using static Runers.Utilities.Enums;
using Krypton.Lights;
using Krypton;
using UberLibrary;

namespace Runers.Objects
{
    class Enemy_Arcane_Imp:Enemy
    {
        /// <summary>
        /// Index of the behavior created in LoadBehaviors, used only there to set its options.
        /// </summary>
        int behavior_0_Chase;
        public Enemy_Arcane_Imp(ScreenSystem.PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryArcaneImpName;
            unique_object_id = 43;
            // Base move speed of 30, below the aqua hunter's 50.
            base_move_speed = 30f;
            base_hp = 21;
            base_density = 1f;
            body_size = .5f;
            xp = 9;
            entity_type = EntityType.Demon;
            // The shadow uses the s16 size and is shifted 11 pixels along Y from the enemy's
            // position.
            shadow_size = ShadowSize.s16;
            shadow_offset_pixels = new Vector2(0, 11);
        }
        /// <summary>
        /// Calls base.LoadContent first, then assigns this enemy's assets and handler delegates to
        /// base-class fields.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Only death and hit sounds are registered; no attack sound or volume fields are
            // assigned here, unlike the aqua hunter.
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die3");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit3");
            // Walking animations take three frames each, given as Points, from one sheet, and the
            // direction is chosen by the Points' second coordinate. This sheet's layout arguments
            // and its 16,16 Vector2 differ from the hunter's 48 and 16,26.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                        new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_left, .35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier=true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                        new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_up, .35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier=true;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                        new Point(0, 0), new Point(1, 0), new Point(2, 0));
            utm.SetSpeed(texture_down, .35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier=true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                        new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_right, .35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier=true;

            // Cast animations share the walking layout but have no SetSpeed call.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                        new Point(0, 8), new Point(1, 8), new Point(2, 8));
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier=true;
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                        new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier=true;
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                        new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier=true;
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
                        new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier=true;

            // Single-frame hurt animations, each paused for 10 via SetPause.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(1, 10));
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(3, 10));
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(0, 10));
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_mind", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(2, 10));
            utm.SetPause(texture_hurt_right, 10);
            // The down-facing walk is the standard animation.
            utm.SetStandardAnimation(texture_down);
            // The same base-class handler choices as the aqua hunter's, minus
            // collision_attack_funtion.
            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            on_hit_texture_function = OnHitTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            CreateStandardBody();
            // Adds a white light using the screen's shared light texture and the Illuminated
            // shadow type.
            LoadLight(screen_source, screen_source.mLightTexture, 16f, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
        }
        public override void LoadBehaviors()
        {
            // Builds a fresh manager with one behavior and two Spell_RemoteDevils entries.
            bm = new BehaviorManager();
            behavior_0_Chase = bm.AddBehavior();
            bm.AddSpell(new Spell_RemoteDevils(this, false, -1), 1f, 20f);
            bm.AddSpell(new Spell_RemoteDevils(this, false, -1), 1f, 20f);

            // Targets the closest hostile without turning to face it, zigzags with zig_degrees of
            // 20, and strafes once inside the preferred distance of 13. Direction is rechecked on
            // a .2 cooldown.
            bm.behaviors[behavior_0_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Chase].look_at_target = false;
            bm.behaviors[behavior_0_Chase].zigs = true;
            bm.behaviors[behavior_0_Chase].zig_degrees = 20f;
            bm.behaviors[behavior_0_Chase].strafe_if_in_preffered_distance = true;
            bm.behaviors[behavior_0_Chase].preferred_distance = 13f;
            bm.behaviors[behavior_0_Chase].direction_check_cooldown = .2f;
        }
        public override void InitDropTable()
        {
            // Clears before adding, so each call builds the table from scratch: base entries
            // first, then champion extras.
            ClearDropTable();
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(10, DropTable.DropHealthpack);
            // Champion extras include a combiner entry and a second healthpack entry.
            if (is_champion)
            {
                drop_table.AddEntry(40, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
