/*
 * Defines a fast beast enemy that zigzags toward the nearest hostile while a trail spell is
 * attached to its behavior manager. Its setup mirrors the knight's pattern: the constructor sets
 * stats, and LoadContent registers quiet sounds, four walking animations from one sheet and the
 * standard body. Unlike the knight, LoadContent also hooks the base melee collision handler, so
 * contact damage comes from CollisionAttackFunctionStandard. It uses the same bullet re-hit
 * clearing on separation and the same drop table.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;

using UberLibrary;

using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;

namespace Runers.Objects
{
    class Enemy_Ice_Voidling : Enemy
    {
        int behavior_Chase = -1;
        int spell_0_Spell_IceTrail = -1;

        /// <summary>
        /// Initialised to Vector2.One.
        /// </summary>
        Vector2 direction = Vector2.One;

        public Enemy_Ice_Voidling(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Ice Voidling";

            unique_object_id = 49;

            base_move_speed = 35;
            base_hp = 13;
            base_density = 0.5f;
            damage = 1f;
            body_size = 0.5f;

            xp = 4;

            entity_type = EntityType.Beast;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            // These volumes are much lower than the 0.8 used by the knight.
            s_hit_volume = 0.025f;
            s_attack_volume = 0.05f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");
            
            Point[] animation_list;
            
            // Sheet rows map the same way as the knight's: 0 down, 1 left, 2 right, 3 up, with
            // frames 0 to 2 and a (16, 16) origin centred on a 32-pixel frame.
            animation_list = new Point[3] { new Point(0, 1), new Point(1, 1), new Point(2, 1) };
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling_blue", 32, 0, 32, 0, 3, 4, new Vector2(16, 16), animation_list);
            utm.SetSpeed(texture_left, 0.55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            
            animation_list = new Point[3] { new Point(0, 3), new Point(1, 3), new Point(2, 3) };
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling_blue", 32, 0, 32, 0, 3, 4, new Vector2(16, 16), animation_list);
            utm.SetSpeed(texture_up, 0.55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            animation_list = new Point[3] { new Point(0, 0), new Point(1, 0), new Point(2, 0) };
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling_blue", 32, 0, 32, 0, 3, 4, new Vector2(16, 16), animation_list);
            utm.SetSpeed(texture_down, 0.55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            animation_list = new Point[3] { new Point(0, 2), new Point(1, 2), new Point(2, 2) };
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/voidling/voidling_blue", 32, 0, 32, 0, 3, 4, new Vector2(16, 16), animation_list);
            utm.SetSpeed(texture_right, 0.55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction1;
            // Hits use the one-direction hurt texture callback, since no per-direction hurt frames
            // are registered for this sheet.
            on_hit_texture_function = OnHitTextureFunction1D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();
            // Only OnCollision is hooked here. SeparationEvent is overridden below, but it is not
            // attached in this method.
            body.OnCollision += CollisionEventMelee;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();

            // The single ice trail spell is the voidling's only spell entry.
            spell_0_Spell_IceTrail = bm.AddSpell(new Spell_IceTrail(this, false, -1), 1f, 1f, -1f, -1f, 0f, 1f, null);

            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase zigzags 20 degrees off the line to the target and re-checks direction every
            // 0.1, without turning to face the target. With no next_behavior or end condition set,
            // it is the only state.
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20f;
            bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
        }

        /// <summary>
        /// Same rule as the knight: only Cat3 and Cat11 bodies are treated as Bullets when their id
        /// is removed from recently_hit_by.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        public override void InitDropTable()
        {
            // The base table and champion additions are the same entries as the knight's.
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);
            if (is_champion == true)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
