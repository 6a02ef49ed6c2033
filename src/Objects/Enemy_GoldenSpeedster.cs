/*
 * A fast golden bat enemy that flies in straight legs across the current room, aiming each new leg
 * at a random spot on the room's wall. The constructor sets fixed stats, and LoadContent registers
 * the sounds, the eight direction animations, a body with melee collision handlers and a light.
 * LoadBehaviors builds one "Charge" behavior and adds a Shred spell. Both the point-reached and
 * collision callbacks of that behavior go to CollisionCallback, which picks the next wall spot. On
 * death the bat stuns the first Enemy_SpeedBossBat found in the room's enemy list before the base
 * death logic runs.
 */
using System.Collections.Generic;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using Krypton.Lights;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects
{
    // Golden Speedster
    // Rapid Moving Bat that Bounces around
    class Enemy_GoldenSpeedster : Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior in LoadBehaviors, used to reach the charge entry in
        /// bm.behaviors.
        /// </summary>
        int behavior_charge;

        public Enemy_GoldenSpeedster(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibrarySpeedsterName;
            unique_object_id = 197;
            // Move speed 50 and body size 0.4 make this a small, quick enemy, next to the metal
            // boss's 20 and 1.
            base_move_speed = 50f;
            base_hp = 40;
            base_density = 1.66f;
            body_size = 0.4f;         
            entity_type = Utilities.Enums.EntityType.Beast;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            // Starts empty here, while LoadBehaviors registers Shred through bm.AddSpell.
            spells = new List<Spell>();
            
            // Load Sound Effects
            s_hit_volume = 0.09f;
            s_attack_volume = 0.07f;
            s_die_volume = 0.11f;

            // Three hit sounds, three die sounds and one attack sound are registered here, before
            // the sound functions that play them are assigned below.
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit3");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die3");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_attack1");

            // Load Real Textures

            
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/gold_bat", 32, 32, 2, 8,
                new Point[] { new Point(0, 0), new Point(1, 0) });
            // All eight directions run their two frames at the same speed of 0.25.
            utm.SetSpeed(texture_down, 0.25f);

            // Every direction reads the same 32x32 sheet, and the Point pairs select both frames
            // of one row: down is row 0, down-left 1, left 2, up-left 3, up 4, up-right 5, right
            // 6, down-right 7, so the row order must match the sheet.
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/gold_bat", 32, 32, 2, 8,
                new Point[] { new Point(0, 1), new Point(1, 1) });
            utm.SetSpeed(texture_downleft, 0.25f);

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/gold_bat", 32, 32, 2, 8,
                new Point[] { new Point(0, 2), new Point(1, 2) });
            utm.SetSpeed(texture_left, 0.25f);

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/gold_bat", 32, 32, 2, 8,
              new Point[] { new Point(0, 3), new Point(1, 3) });
            utm.SetSpeed(texture_upleft, 0.25f);

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/gold_bat", 32, 32, 2, 8,
              new Point[] { new Point(0, 4), new Point(1, 4) });
            utm.SetSpeed(texture_up, 0.25f);

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/gold_bat", 32, 32, 2, 8,
              new Point[] { new Point(0, 5), new Point(1, 5) });
            utm.SetSpeed(texture_upright, 0.25f);

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/gold_bat", 32, 32, 2, 8,
             new Point[] { new Point(0, 6), new Point(1, 6) });
            utm.SetSpeed(texture_right, 0.25f);

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/speedbossbat/gold_bat", 32, 32, 2, 8,
            new Point[] { new Point(0, 7), new Point(1, 7) });
            utm.SetSpeed(texture_downright, 0.25f);

            utm.SetStandardAnimation(0);

            // The base Enemy calls these delegates on hit, on death, on direction change and on
            // collision attacks; directions use the eight-way function to match the eight
            // animations above.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            die_sound_function = DieSoundFunction3;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The body has to exist before the collision and separation handlers can be attached
            // on the next two lines.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        public override void LoadBehaviors()
        {
            // A fresh manager is created on every call, which discards any earlier behaviors and
            // spells.
            bm = new BehaviorManager();
            behavior_charge = bm.AddBehavior();

            bm.AddSpell(new Spell_Shred(this, false, -1), 1.0f, 0f, -1f, 2f, 0f, 1f, null);

            bm.behaviors[behavior_charge].title = "Charge";
            bm.behaviors[behavior_charge].moves_regarding_target = false;
            // Charge ignores the target for movement, and its starting heading is a random value
            // from Globals.RandomInt(360), so bats spawned together fan out in different
            // directions.
            bm.behaviors[behavior_charge].target_direction = Globals.RandomInt(360);
            bm.behaviors[behavior_charge].direction_check_cooldown = 0.1f;
            // Both callbacks point to the same method, so reaching the point and bumping into
            // something are handled the same way: a new wall point is chosen.
            bm.behaviors[behavior_charge].move_to_point_reached_callback = CollisionCallback;
            bm.behaviors[behavior_charge].collision_callback = CollisionCallback;
            // Only contacts with Cat1 or Cat9 fixtures are listed for this behavior's collision
            // handling.
            bm.behaviors[behavior_charge].collision_end_categories = new List<Category>() { Category.Cat1, Category.Cat9 };
        }

        /// <summary>
        /// Sets the behavior's move_to_point to a random wall spot from RandomSpotOnWall(-1, 0.3f)
        /// and raises first_time so the behavior starts over toward it. With no current room,
        /// nothing changes and the old point is kept.
        /// </summary>
        private void CollisionCallback(Behavior b)
        {
            // Move the target position
            if (screen_source.current_room != null)
            {
                b.move_to_point = screen_source.current_room.RandomSpotOnWall(-1, 0.3f);
                b.first_time = true;
            }
        }

        public override void Die(Hittable killer = null)
        {
            // The remove_me guard makes a second Die call do nothing, so the stun is applied once
            // and base.Die runs once.
            if (!remove_me)
            {
                // Find returns the first matching enemy, or null when no speed boss bat is in the
                // room.
                Enemy bat = screen_source.current_room.enemies.Find(
                    enemy => enemy is Enemy_SpeedBossBat);
                if (bat != null)
                {
                    // Builds a stun buff with duration 25 whose source is this bat, then applies
                    // it to the boss bat.
                    Buff kill_buff = new Buff();
                    kill_buff.buff_data = new BuffData();
                    kill_buff.buff_data.buff_duration = 25f;
                    kill_buff.buff_data.status_effects = Buff.BuffStatus.Stun;
                    kill_buff.source = this;
                    kill_buff.source_type = UpdatableType.Enemy;
                    UberLibrary.uber_Misc.ApplyBuffSimple(bat, kill_buff);
                }
                // Runs after the stun is applied, so the boss bat is already stunned by the time
                // this bat is removed.
                base.Die(killer);
            }
        }
    }
}
