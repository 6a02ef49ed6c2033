/*
 * Small bug enemy that seeks out dark torches and spends itself on them. Its single configured
 * behavior steers it toward the closest Destructable_DarkTorch. On each update it also searches
 * for the nearest destructible within distance. If that is a dark torch whose body is strictly
 * closer than distance, the torch's light is lowered by 1000 and the enemy dies. LoadContent
 * registers the death particle, the sounds and eight directional walk animations, wires the sound,
 * direction and attack callbacks, and then creates the body.
 */
using System;
using System.Linq;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;
using Microsoft.Xna.Framework.Audio;
using Runers.Framework;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    class Enemy_FlameEater : Enemy
    {
        /// <summary>
        /// One shared reach in physics units: the behavior's maximum distance, and both the search
        /// radius and the trigger threshold used in Update.
        /// </summary>
        float distance = 1f;
        public Enemy_FlameEater(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryFlameEaterName;
            unique_object_id = 168;
            base_move_speed = 15f;
            base_hp = 15f;
            base_density = 1f;
            body_size = 0.4f;
            entity_type = Runers.Utilities.Enums.EntityType.Bug;
        }
        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_die1");
            s_die_volume = 0.7f;
            // All three hit slots register the same hurt sound.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_hurt1");
            s_hit_volume = 0.7f;
            // Every facing uses the same sheet of 32x32 frames and takes columns 0 to 2 of one
            // row: down uses row 0, downright 1, right 2, upright 3, up 4, upleft 5, left 6 and
            // downleft 7. Each plays at speed 0.85 with the Reverse loop behavior and scales with
            // movement.
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 3, 8, new Point[]{new Point(0,0), new Point(1,0), new Point(2,0)});
            utm.SetSpeed(texture_down, 0.85f);
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_down].use_movement_multiplier = true;
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[]{new Point(0,7), new Point(1,7), new Point(2,7)});
            utm.SetSpeed(texture_downleft, 0.85f);
            utm.SetLoopBehavior(texture_downleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downleft].use_movement_multiplier = true;
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[]{new Point(0,6), new Point(1,6), new Point(2,6)});
            utm.SetSpeed(texture_left, 0.85f);
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_left].use_movement_multiplier = true;
            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[]{new Point(0,5), new Point(1,5), new Point(2,5)});
            utm.SetSpeed(texture_upleft, 0.85f);
            utm.SetLoopBehavior(texture_upleft, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upleft].use_movement_multiplier = true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[]{new Point(0,4), new Point(1,4), new Point(2,4)});
            utm.SetSpeed(texture_up, 0.85f);
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_up].use_movement_multiplier = true;
            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[]{new Point(0,3), new Point(1,3), new Point(2,3)});
            utm.SetSpeed(texture_upright, 0.85f);
            utm.SetLoopBehavior(texture_upright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_upright].use_movement_multiplier = true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[]{new Point(0,2), new Point(1,2), new Point(2,2)});
            utm.SetSpeed(texture_right, 0.85f);
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_right].use_movement_multiplier = true;
            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big_temp_dark", 32, 32, 2, 8, new Point[]{new Point(0,1), new Point(1,1), new Point(2,1)});
            utm.SetSpeed(texture_downright, 0.85f);
            utm.SetLoopBehavior(texture_downright, uber_Texture.LoopBahvior.Reverse);
            utm.animations[texture_downright].use_movement_multiplier = true;
            utm.SetStandardAnimation(0);
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction1;
            // Directional drawing chooses among the eight animations registered above.
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // Contact damage uses the standard collision attack. CreateStandardBody runs last,
            // after all animations and callbacks are in place.
            collision_attack_funtion = CollisionAttackFunctionStandard;
            CreateStandardBody();
        }
        public override void LoadBehaviors()
        {
            // Two behaviors are added, but only behaviors[0] is configured. It looks at, and moves
            // relative to, the closest hostile of type Destructable_DarkTorch, and keeps within
            // distance of it.
            bm = new BehaviorManager();
            //new, hunt interactibles
            bm.AddBehavior();
            bm.AddBehavior();
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].new_target_is_class_type = typeof(Runers.Objects.Spells.Destructable_DarkTorch);
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].maximum_distance = distance;

        }
        public override void Update(RunersTime time)
        {
            base.Update(time);

            // The remove_me check keeps a dying flame eater from acting on a torch, and body is
            // needed as the search origin.
            if (!remove_me && body != null)
            {
                // Only destructibles within distance of the body are considered.
                Updatable ud = screen_source.current_room.FindNearestUpdatable(body.Position, distance, UpdatableType.Destructible);
                if (ud != null && ud.body != null)
                {
                    // Both the type test and the strict distance check must pass. The torch's
                    // light then drops by 1000 and the flame eater dies in the same update.
                    if (ud is Destructable_DarkTorch && Vector2.Distance(body.Position, ud.body.Position) < distance)
                    {
                        ((Destructable_DarkTorch)ud).LowerLight(1000);
                        Die();
                    }
                }
            }
        }
    }
}
