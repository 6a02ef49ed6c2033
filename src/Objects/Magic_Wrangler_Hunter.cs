/*
 * An enemy whose speed and health grow with the current level. LoadContent registers its sounds
 * and twelve animations from one sprite sheet, then assigns the shared four-direction texture,
 * sound and melee collision handlers. It also builds one behavior that chooses a random hostile
 * Magic_Wrangler_Wisp as its target. The drop table is cleared and not refilled.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.Utilities;
using Enums = Runers.Utilities.Enums;
using RuneInput = System.UInt32;
using ProjectMercury;
using ProjectMercury.Emitters;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using RuneAction = System.UInt32;

namespace Runers.Objects {
    class Magic_Wrangler_Hunter : Enemy {

        public Magic_Wrangler_Hunter(ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
            name = "Wisp Hunter";
            unique_object_id = 75;
            // At level 3 this gives move speed 25 + 6 = 31 and, below, hp 21 + 12 = 33.
            base_move_speed = 25.0f + 2 * Globals.current_level;
            base_hp = 21.0f + 4 * Globals.current_level;
            base_density = 1.0f;
            body_size = 0.5f;
            damage = 2;
        }

        public override void LoadContent() {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt3");

            // Each walk animation cycles three frames that differ only in the first Point
            // coordinate, at speed 0.13, with the Reverse loop behaviour. The second coordinate
            // picks the facing: 1 left, 3 up, 0 down, 2 right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_left, .13f); utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_up, .13f); utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(0, 0), new Point(1, 0), new Point(2, 0));
            utm.SetSpeed(texture_down, .13f); utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(0, 2), new Point(1, 2), new Point(2, 2));
            utm.SetSpeed(texture_right, .13f); utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;

            // The hurt poses are single frames held with a pause of 10, against 20 for the cast
            // poses below.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(1, 10));
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(3, 10));
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(0, 10));
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(2, 10));
            utm.SetPause(texture_hurt_right, 10);

            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(1, 6));
            utm.SetPause(texture_cast_up, 20);
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(1, 7));
            utm.SetPause(texture_cast_right, 20);
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(1, 5));
            utm.SetPause(texture_cast_down, 20);
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point(1, 8));
            utm.SetPause(texture_cast_left, 20);

            // The down-facing walk is the default animation.
            utm.SetStandardAnimation(texture_down);

            // The 4D handler variants go with the four directional texture sets registered above.
            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            on_hit_texture_function = OnHitTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            // The body has to exist before the collision and separation events can be attached, so
            // CreateStandardBody comes first.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            // A single behavior takes a new target only when it has none. It picks a random
            // hostile of type Magic_Wrangler_Wisp, looks at it, and has zigs turned off.
            bm = new BehaviorManager();
            bm.AddBehavior();
            var tot = screen_source.current_room.GetAllObjects(UpdatableType.Spell).Where(u => u.name.Equals("Magic Wisp")).Count();
            int rand = Globals.RandomInt(tot);
            bm.behaviors[0].new_target_random_hostile = true;
            bm.behaviors[0].new_target_is_class_type = typeof(Magic_Wrangler_Wisp);
            bm.behaviors[0].new_target_requires_null_target = true;
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].zigs = false;
        }

        /// <summary>
        /// Clears the inherited drop table and adds nothing back.
        /// </summary>
        public override void InitDropTable() {
            ClearDropTable();
        }

        
    }
}
