/*
 * Defines a one-hit enemy with no spells and an empty drop table that moves in random directions.
 * The constructor sets its base stats. LoadContent registers sounds, eight direction animations,
 * the physics body and a light, and assigns the shared Enemy callbacks that use them.
 * LoadBehaviors builds its single movement behavior, and InitDropTable leaves it with nothing to
 * drop.
 */
using Krypton;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics;
using Runers.Utilities;
using Runers.ScreenSystem;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Target_Practice : Enemy
    {
        public Enemy_Target_Practice(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            // The display name comes from GameText.BeastiaryLibraryBatName, and the id is fixed at
            // 128.
            name = GameText.BeastiaryLibraryBatName;
            unique_object_id = 128;
            base_move_speed = 30f;
            base_hp = 1f;
            base_density = 1.66f;
            damage = 1f;
            body_size = 0.3f;
            xp = 2;
            entity_type = Enums.EntityType.Beast;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // A fresh, empty spell list, so any damage it deals comes through the collision
            // callbacks wired later in this method.
            spells = new System.Collections.Generic.List<Spell>();

            s_hit_volume = 0.09f;
            s_attack_volume = 0.07f;
            s_die_volume = 0.11f;

            // Three hit sounds, three die sounds and one attack sound are stored in the s_ fields,
            // alongside the volumes set just above.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_attack1");

            // down
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat",
                        32, 32, 2, 8,
                        new Point[] { new Point(0, 0), new Point(1, 0) });
            // Each direction below repeats this call on the same sheet with identical arguments.
            // Only the row changes: frames (0,n) and (1,n) for rows 0 to 7, running from down to
            // downright. Each animation gets speed 0.25.
            utm.SetSpeed(texture_down, 0.25f);

            // downleft
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat",
                        32, 32, 2, 8,
                        new Point[] { new Point(0, 1), new Point(1, 1) });
            utm.SetSpeed(texture_downleft, 0.25f);

            // left
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat",
                        32, 32, 2, 8,
                        new Point[] { new Point(0, 2), new Point(1, 2) });
            utm.SetSpeed(texture_left, 0.25f);

            // upleft
            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat",
                        32, 32, 2, 8,
                        new Point[] { new Point(0, 3), new Point(1, 3) });
            utm.SetSpeed(texture_upleft, 0.25f);

            // up
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat",
                        32, 32, 2, 8,
                        new Point[] { new Point(0, 4), new Point(1, 4) });
            utm.SetSpeed(texture_up, 0.25f);

            // upright
            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat",
                        32, 32, 2, 8,
                        new Point[] { new Point(0, 5), new Point(1, 5) });
            utm.SetSpeed(texture_upright, 0.25f);

            // right
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat",
                        32, 32, 2, 8,
                        new Point[] { new Point(0, 6), new Point(1, 6) });
            utm.SetSpeed(texture_right, 0.25f);

            // downright
            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat",
                        32, 32, 2, 8,
                        new Point[] { new Point(0, 7), new Point(1, 7) });
            utm.SetSpeed(texture_downright, 0.25f);

            // Selects animation index 0 as the standard one.
            utm.SetStandardAnimation(0);

            // Shared Enemy behavior is chosen by assigning delegates: three-variant hit and die
            // sounds, eight-direction texture switching, and the standard collision attack with
            // its sound.
            on_hit_sound_function = OnHitSoundFunction3;
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            die_sound_function = DieSoundFunction3;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            // CreateStandardBody comes before the two event subscriptions because both of them
            // dereference body.
            CreateStandardBody();

            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            // The light is loaded last, after the body and textures.
            LoadLight(screen_source, screen_source.mLightTexture, 10f, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        public override void LoadBehaviors()
        {
            // A new BehaviorManager with one behavior, reached as index 0 after AddBehavior. It
            // targets the closest Player but moves in random directions that ignore that target.
            // It rechecks direction every 0.5, moves for 0.25, waits 0.1, and has maximum_distance
            // 3.
            bm = new BehaviorManager();
            bm.AddBehavior();
            bm.behaviors[0].title = "Move Randomly";
            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].new_target_is_class_type = typeof(Player);
            bm.behaviors[0].new_direction_is_random_direction = true;
            bm.behaviors[0].direction_check_cooldown = 0.5f;
            bm.behaviors[0].move_move = 0.25f;
            bm.behaviors[0].move_wait = 0.1f;
            bm.behaviors[0].moves_regarding_target = false;
            bm.behaviors[0].maximum_distance = 3f;
        }

        public override void InitDropTable()
        {
            // ClearDropTable is called and no entries are added afterwards, so the table stays
            // empty.
            ClearDropTable();
        }
    }
}
