/*
 * A fire-imp enemy for the Portal Protector event that heads straight for the portal. Its HP is
 * random within a range that depends on the level, and lower HP gives higher speed. LoadContent
 * registers sounds, 12 animations from one sheet, the shared hit, die and attack hooks, a standard
 * body with melee collision, and one behaviour aimed at the closest Portal_Protector_Portal. Die
 * tells the owning handler once, so the handler can count kills, and InitDropTable leaves the drop
 * table empty.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Media;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Portal_Protector_Enemy : Enemy
    {
        /// <summary>
        /// The portal passed in by the spawner when the imp is built.
        /// </summary>
        Portal_Protector_Portal target;

        /// <summary>
        /// Set by the handler after spawning; when it is null, deaths are not counted.
        /// </summary>
        public Portal_Protector_Handler handler;

        public Portal_Protector_Enemy(PhysicsGameScreen source, Portal_Protector_Portal portal, Int32 unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Portal Destroyer";
            unique_object_id = (Int32)Enums.MasterEnemyList.PortalDestroyer;
            damage = 1f;
            // Example at level 1: lv_max is 14 and lv_min is 6, so base_hp is drawn between 6 and
            // 14.
            Int32 lv_max = 11 + (Globals.current_level * 3);
            Int32 lv_min = 5 + Globals.current_level;
            base_hp = (Single)Globals.RandomFloatBetween((Single)lv_min, (Single)lv_max);
            // hp_perc is near 0 for the toughest imps and rises as HP falls; base_hp 6 at level 1
            // gives 1 - 6/14 ≈ 0.571.
            Single hp_perc = 1f - (base_hp / (Single)lv_max);
            // Speed runs from 29 × 0.25 = 7.25 at maximum HP up to 29. The 0.571 example gives
            // Lerp = 0.25 + 0.75 × 0.571 ≈ 0.679, which is about 19.7.
            base_move_speed = 29f * MathHelper.Lerp(.25f, 1f, hp_perc);
            base_density = 1f;
            target = portal;
            body_size = .5f;

        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hurt3");

            // The four walking animations share the sheet and frame settings and differ only in
            // their three frame Points. Each one is set to speed 0.13 and the Reverse loop
            // behaviour.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
                utm.SetSpeed(texture_left, .13f);
                utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
                utm.SetSpeed(texture_up, .13f);
                utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
                utm.SetSpeed(texture_down, .13f);
                utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_fire", 32, 0, 32, 0, 4, 16, new Vector2(16, 16), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
                utm.SetSpeed(texture_right, .13f);
                utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;

            // The hurt animations are single frames held with a pause of 10, and the cast frames
            // below use a pause of 20.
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

            utm.SetStandardAnimation(texture_down);

            // The hooks are assigned before the body is built, so the collision events wired below
            // already see them.
            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            on_hit_texture_function = OnHitTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // The melee collision and separation handlers are attached to the body made by
            // CreateStandardBody, so they need that call first.
            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);

            bm = new BehaviorManager();
            bm.AddBehavior();
            // The only behaviour targets the closest hostile Portal_Protector_Portal. A preferred
            // distance of 0 and no zigzag make the imp walk straight onto the portal.
            bm.behaviors[0].new_target_is_class_type = typeof(Portal_Protector_Portal);
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].moves_regarding_target = true;
            bm.behaviors[0].preferred_distance = 0f;
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].zigs = false;
        }

        public override void Die()
        {
            // Because of this guard, the handler's kill count rises once per imp, even when Die is
            // called again.
            if (remove_me)
                return;

            if (handler != null)
                handler.EnemyDied();
            base.Die();
        }

        public override void InitDropTable()
        {
            // Clearing the table means imps drop nothing.
            ClearDropTable();
        }
    }
}
