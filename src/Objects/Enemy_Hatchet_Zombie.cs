/*
 * Defines a melee undead enemy that throws hatchets and speeds up the longer a target stays close
 * to it. LoadContent registers sounds, particles and the walk, cast and hurt animations from one
 * sprite sheet. It then assigns the base class's hook delegates and builds the physics body.
 * LoadBehaviors sets up one behavior and two spells. Each frame, Update reads the current
 * behavior's target to apply the speed-up, and the rage state lives in last_hunt_time and
 * base_move_speed_multiplier, which this class only ever raises.
 */
using System;
using System.Collections.Generic;
using UberLibrary;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

using Runers.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Enemy_Hatchet_Zombie : Enemy
    {
        /// <summary>
        /// Indices returned by the behavior manager; they only hold meaningful values after
        /// LoadBehaviors has run.
        /// </summary>
        int behavior_0_Chase;
        int spell_0_Hatchet;
        int spell_1_HatchetVolley;
        /// <summary>
        /// Stays -1 until LoadContent registers the rage particle; Update triggers the particle
        /// through this handle.
        /// </summary>
        int particle_rage = -1;

        /// <summary>
        /// Game time of the last speed boost; Update compares it with the current time so that
        /// boosts come at least 0.25 s apart.
        /// </summary>
        System.TimeSpan last_hunt_time = TimeSpan.Zero;
        /// <summary>
        /// Trigger distance for the rage, compared against physics body positions rather than pixel
        /// positions.
        /// </summary>
        float hunt_radius = 7f;

        /// <summary>
        /// Sets only base stat fields; textures, sounds and the physics body are created later, in
        /// LoadContent.
        /// </summary>
        public Enemy_Hatchet_Zombie(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryHatchetZombieName;
            unique_object_id = 115;

            base_move_speed = 16;
            base_hp = 20;
            base_density = 1;
            damage = 1;
            body_size = .4f;
            xp = 4;
            entity_type = EntityType.Undead;

            shadow_size = ShadowSize.s16;
            shadow_offset_pixels = new Vector2(0, 8);
        }

        public override void LoadContent()
        {
            // Runs first so the base setup exists before this class registers its own assets and
            // overwrites fields such as particle_die.
            base.LoadContent();
            particle_rage = screen_source.RegisterPEMParticle("particles/enemy_xml/zombie_rage");
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // Starts with an empty spell list; the hatchet spells are added through the behavior
            // manager in LoadBehaviors instead.
            spells = new List<Spell>();
            s_hit_volume = .075f;
            s_attack_volume = .05f;
            s_die_volume = .075f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit3");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die3");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_attack1");

            // The four walk animations differ only in the frame points they take from the same
            // sheet. Each plays at 0.55 speed, reverses at the ends of its frames and scales with
            // movement.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
            utm.SetSpeed(texture_left, 1f * .55f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
            utm.SetSpeed(texture_up, 1f * .55f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
            utm.SetSpeed(texture_down, 1f * .55f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
            utm.SetSpeed(texture_right, 1f * .55f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Cast animations keep the default speed, unlike the walk set;
            // SpellCastTextureFunction4DTimed chooses among them when a spell is cast.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
             new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
              new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
              new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
              new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Each hurt pose is a single frame held with a pause of 10, for OnHitTextureFunction4D
            // to pick by direction.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
                new Point[] { new Point(1, 9) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
               new Point[] { new Point(3, 9) });
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
                new Point[] { new Point(0, 9) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2(16, 18),
               new Point[] { new Point(2, 9) });
            utm.SetPause(texture_hurt_right, 10);

            // The down-facing walk is the fallback animation until a direction update picks
            // another one.
            utm.SetStandardAnimation(texture_down);

            // These delegates choose which shared base-class routines handle sounds, hit frames,
            // facing and melee contact; changing one here changes that behavior for this enemy
            // only.
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The body has to exist before the melee collision handler can be attached to it.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;

            LoadLight(screen_source, screen_source.mLightTexture, 15f, Color.Green, 1);
        }

        public override void LoadBehaviors()
        {
            // A new manager replaces any earlier one, so each call rebuilds the behaviors and
            // spells from scratch.
            bm = new BehaviorManager();

            // By its flags, Chase picks the closest hostile and faces it, while its movement
            // ignores the target and takes random directions, timed by move_move and move_wait.
            behavior_0_Chase = bm.AddBehavior();
            // The returned indices are stored in the spell fields; BehaviorManager.AddSpell
            // interprets the remaining numeric arguments.
            spell_0_Hatchet = bm.AddSpell(new Spells.Spell_Hatchet(this, false, -1), 1, 0, -1, -1, 0, 1);
            spell_1_HatchetVolley = bm.AddSpell(new Spells.Spell_Hatchet_Volley(this, false, -1), .2f, 2f, -1, -1);

            bm.behaviors[behavior_0_Chase].title = "Chase";
            bm.behaviors[behavior_0_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Chase].look_at_target = true;
            bm.behaviors[behavior_0_Chase].moves_regarding_target = false;
            bm.behaviors[behavior_0_Chase].new_direction_is_random_direction = true;
            bm.behaviors[behavior_0_Chase].move_move = 1;
            bm.behaviors[behavior_0_Chase].move_wait = .5f;
        }

        public override void InitDropTable()
        {
            // Cleared first, so a repeated call rebuilds the table instead of adding to the
            // entries left by an earlier call.
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

            // Champions keep the three base entries and get four more, including a combiner drop
            // and a RuneDropperData(2) rune that the normal table lacks.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }

        public override void Update(RunersTime time)
        {
            // The base update runs first; the rage check below then uses whatever target the
            // current behavior holds afterwards.
            base.Update(time);

            // Rage applies only while the multiplier is under 5, the enemy is not marked for
            // removal, and it and a target with a body are within hunt_radius. The null checks
            // cover targets whose body is gone.
            if (base_move_speed_multiplier < 5 && !remove_me && body != null && bm.GetCurrentBehavior().target != null 
                && bm.GetCurrentBehavior().target.body != null && Vector2.Distance(body.Position, bm.GetCurrentBehavior().target.body.Position) <= hunt_radius)
            {
                // The particle fires on every frame the condition holds, 17 pixels above the
                // enemy's position, regardless of the boost timer.
                screen_source.TriggerPEMParticle(particle_rage, MyPositionInPixels + new Vector2(0, -17));
                // Boosts are limited to one every 0.25 s, each adding 0.08. A rise of 4 therefore
                // takes 50 boosts, about 12.5 s in range. The cap is checked before the addition,
                // so 4.96 becomes 5.04 and then stops.
                if (uber_Misc.has_time_expired(.25f, last_hunt_time, time))
                {
                    last_hunt_time = time.gameTime;
                    base_move_speed_multiplier += .08f;
                }
            }
        }
    }
}
