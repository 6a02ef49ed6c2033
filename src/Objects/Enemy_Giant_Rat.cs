/*
 * Defines the giant rat enemy. The constructor sets its base stats. LoadContent registers its
 * sounds, its death particle and a brown rat sprite sheet cut into four walking and four hurt
 * animations, then wires shared base-class callbacks and a physics body with a melee collision
 * handler. LoadBehaviors gives it one behavior that targets the closest hostile with the zigzag
 * option on, and InitDropTable rebuilds its loot list, adding extra entries only for champions.
 * Its unique_object_id is the value Enemy_Hermit searches for when choosing which enemies to buff.
 */
using System;
using System.Linq;
using System.Text;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Giant_Rat : Enemy
    {
        /// <summary>
        /// Only identity and numeric stats are set here; sprites, sounds, the light and the physics
        /// body are created later in LoadContent.
        /// </summary>
        public Enemy_Giant_Rat(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryGiantRatName;
            // Enemy_Hermit.Update matches on this id, so changing this assignment changes which
            // enemies hermits buff.
            unique_object_id = (int)Utilities.Enums.MasterEnemyList.GiantRat;

            base_move_speed = 23.0f;
            base_hp = 28.0f;
            base_density = 1.0f;
            damage = 5.0f;

            body_size = 1f;

            xp = 6f;

            entity_type = EntityType.Beast;
        }

        public override void LoadContent()
        {
            // The base setup runs before the rat-specific assignments below, so those assignments
            // win for any field both of them set.
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();

            s_hit_volume = 0.085f;
            s_die_volume = 0.09f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_die1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/rat_attack");

            // Each walking animation takes (column, row) cells from one row of the same sheet: row
            // 3 left, 1 up, 0 down, 2 right. The frame order 0, 1, 2, 1 steps back through the
            // middle pose before looping. Column 3 of each row is left for the hurt frame.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4,
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3), new Point(1, 3), });
            utm.SetSpeed(texture_left, 0.55f / 1f);
            utm.animations[texture_left].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_left, uber_Texture.LoopBahvior.Reverse);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4,
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(1, 1), });
            utm.SetSpeed(texture_up, 0.55f / 1f);
            utm.animations[texture_up].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_up, uber_Texture.LoopBahvior.Reverse);

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4,
                new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 0), });
            utm.SetSpeed(texture_down, 0.55f / 1f);
            utm.animations[texture_down].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_down, uber_Texture.LoopBahvior.Reverse);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4,
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(1, 2), });
            utm.SetSpeed(texture_right, 0.55f / 1f);
            utm.animations[texture_right].use_movement_multiplier = true;
            utm.SetLoopBehavior(texture_right, uber_Texture.LoopBahvior.Reverse);


            // Hurt poses are single-frame animations from column 3 of the matching direction row,
            // so hurt-left is cell (3, 3) and hurt-down is (3, 0).
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4,
                new Point[] { new Point(3, 3) });
            utm.SetPause(texture_hurt_left, 10);

            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4,
                new Point[] { new Point(3, 1) });
            utm.SetPause(texture_hurt_up, 10);

            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4,
                new Point[] { new Point(3, 0) });
            utm.SetPause(texture_hurt_down, 10);

            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/rat/rat_brown", 32, 32, 4, 4,
                new Point[] { new Point(3, 2) });
            utm.SetPause(texture_hurt_right, 10);

            // The down-facing walk is the standard animation.
            utm.SetStandardAnimation(texture_down);

            utm.SetScaleAll(2.5f);

            // Each delegate picks one of the base class's shared routines for an event (hit sound,
            // hurt texture, facing, death sound, contact attack) instead of this class overriding
            // a method.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction1);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction1);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandard);


            // The melee handler subscribes to the body that CreateStandardBody builds, so these
            // two lines must stay in this order.
            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);

            LoadLight(screen_source, screen_source.mLightTexture, 10f, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        public override void LoadBehaviors()
        {
            // A new BehaviorManager replaces any earlier one, so the single AddBehavior call lands
            // at index 0, which the settings below address directly.
            bm = new BehaviorManager();

            bm.AddBehavior();
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = false;
            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 20f;
        }

        public override void InitDropTable()
        {
            // Clearing first means a repeated call rebuilds the table instead of appending a
            // second copy of every entry.
            ClearDropTable();

            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            // Champions keep the three normal entries and gain four more on top of them, including
            // a combiner entry with 50 as its first argument, the largest in this table.
            if (is_champion)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }
    }
}
