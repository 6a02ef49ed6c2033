/*
 * Test enemy that borrows the rat sprite sheet and sounds. LoadContent registers four looping walk
 * animations and four one-frame hurt animations. It wires the 4-direction texture and hit handlers
 * plus a melee collision handler on the body. LoadBehaviors gives it a single zig-zagging chase
 * toward the closest hostile.
 */
#region File Description
#endregion
#region Using Statements
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

using Runers.ScreenSystem;
using Runers.Utilities;

using Runers;
using Runers.Objects;

using FarseerPhysics.Dynamics;

using FarseerPhysics;
using FarseerPhysics.Common;

using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;

using ProjectMercury;

#endregion

namespace Runers.Objects
{
    /// <summary>
    /// Enemy that fights by contact: CollisionEventMelee on its body drives its attacks.
    /// </summary>
    class Enemy_TestShroom : Enemy
    {
        private Vector2 direction = Vector2.One;

        public Enemy_TestShroom(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "TestShroom";
            unique_object_id = 0;
            base_move_speed = 20;
            base_hp = 100;
            base_density = 1;
            damage = 1;
            body_size = 0.5f;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Runers.Objects.Spell>();
            s_hit_volume = 0.025f;
            s_attack_volume = 0.05f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            // Each walk animation takes seven frames from one sheet. They share the first Point
            // coordinate and step the second from 0 to 6: 3 for left, 4 for up, 5 for down and 6
            // for right.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                                      new Point(3, 0), new Point(3, 1), new Point(3, 2), new Point(3, 3), new Point(3, 4), new Point(3, 5), new Point(3, 6));
            // All four walk animations use the same 0.13f speed, so no direction plays faster than
            // another.
            utm.SetSpeed(texture_left, 0.13f);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                                        new Point(4, 0), new Point(4, 1), new Point(4, 2), new Point(4, 3), new Point(4, 4), new Point(4, 5), new Point(4, 6));
            utm.SetSpeed(texture_up, 0.13f);
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                                        new Point(5, 0), new Point(5, 1), new Point(5, 2), new Point(5, 3), new Point(5, 4), new Point(5, 5), new Point(5, 6));
            utm.SetSpeed(texture_down, 0.13f);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                                        new Point(6, 0), new Point(6, 1), new Point(6, 2), new Point(6, 3), new Point(6, 4), new Point(6, 5), new Point(6, 6));
            utm.SetSpeed(texture_right, 0.13f);
            // Hurt animations take the single frame at position 7 of the matching walk row, for
            // example (3, 7) for left.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                                        new Point(3, 7));
            // SetPause 10 is applied to each of the one-frame hurt animations.
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                                        new Point(4, 7));
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                                        new Point(5, 7));
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_sprite_sheet", 35, 35, 10, 10,
                                        new Point(6, 7));
            utm.SetPause(texture_hurt_right, 10);

            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction1;
            // The 4D handlers need all four directional and hurt textures registered above.
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;


            // The body must exist before the melee handler can be attached to its OnCollision
            // event.
            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
        }


        /// <summary>
        /// Index 0 is valid here only because a new manager was just created and given exactly one
        /// behavior.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].zigs = true;
            // Zig-zags its chase at 20 degrees.
            bm.behaviors[0].zig_degrees = 20;
        }
    }
}
