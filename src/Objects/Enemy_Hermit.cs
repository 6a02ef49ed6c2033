/*
 * Defines the hermit enemy, a light humanoid that sets no damage, collision handler or attack
 * function of its own and instead supports giant rats. On every frame that it is not flagged
 * remove_me, Update applies an Enemy_Hermit_Buff to each giant rat in the current room and emits
 * an aura particle at most once per 0.3 of game time. LoadContent registers its two hermit
 * particles, male voice sounds and a sprite sheet cut into walking and hurt animations.
 * LoadBehaviors sets up two behaviors that hand control back and forth, a random wander and a
 * flee, and InitDropTable rebuilds its loot with extra entries for champions.
 */
using System;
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
using Runers.Objects.Buffs;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    class Enemy_Hermit : Enemy
    {
        TimeSpan last_apply_time = TimeSpan.Zero;
        /// <summary>
        /// Game time of the last aura emit, compared by uber_Misc.has_time_expired to pace the aura
        /// particle.
        /// </summary>
        TimeSpan last_aura_time = TimeSpan.Zero;
        /// <summary>
        /// Particle handles stay -1 until LoadContent registers them.
        /// </summary>
        int particle_hermit_buff = -1;
        int particle_hermit_aura = -1;
        /// <summary>
        /// Indices returned by bm.AddBehavior, kept so that each behavior can name the other as its
        /// next_behavior.
        /// </summary>
        int behavior_Wander;
        int behavior_Flee;

        /// <summary>
        /// Density 0.5 and body_size 0.5 against the rat's 1 and 1. No damage value is assigned
        /// here.
        /// </summary>
        public Enemy_Hermit(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryHermitName;
            unique_object_id = (int)Utilities.Enums.MasterEnemyList.Hermit;

            base_move_speed = 20.0f;
            base_hp = 13.0f;
            base_density = 0.5f;

            body_size = 0.5f;

            xp = 5f;

            entity_type = EntityType.Humanoid;
        }

        public override void LoadContent()
        {
            base.LoadContent();  
            // Both hermit particles are drawn under objects, so the buff and the aura appear
            // beneath the sprites they surround.
            particle_hermit_buff = screen_source.RegisterPEMParticle("particles/enemies/hermit/hermit_buff", ParticleDepth.UnderObjects);
            particle_hermit_aura = screen_source.RegisterPEMParticle("particles/enemies/hermit/hermit_aura_particle", ParticleDepth.UnderObjects);
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/die3");
            s_die_volume = 0.4f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack3/hit3");
            s_hit_volume = 0.4f;


            // All eight animations share the same sheet, the same cut arguments and (14, 34) as
            // the Vector2 argument. Rows 2, 4, 1 and 3 hold the left, up, down and right walks.
            // Row 5 holds one hurt cell per direction: column 0 down, 1 left, 2 right, 3 up.
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hermit/hermit_temp", 28, 0, 54, 0, 4, 23,
                new Vector2(14f, 34f),
                new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2), new Point(1, 2), });
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hermit/hermit_temp", 28, 0, 54, 0, 4, 23,
                new Vector2(14f, 34f),
                new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4), new Point(1, 4), });
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hermit/hermit_temp", 28, 0, 54, 0, 4, 23,
                new Vector2(14f, 34f),
                new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1), new Point(1, 1), });
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hermit/hermit_temp", 28, 0, 54, 0, 4, 23,
                new Vector2(14f, 34f),
                new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3), new Point(1, 3), });
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hermit/hermit_temp", 28, 0, 54, 0, 4, 23,
                new Vector2(14f, 34f),
                new Point[] { new Point(1, 5) });
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hermit/hermit_temp", 28, 0, 54, 0, 4, 23,
                new Vector2(14f, 34f),
                new Point[] { new Point(3, 5)});
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hermit/hermit_temp", 28, 0, 54, 0, 4, 23,
                new Vector2(14f, 34f),
                new Point[] { new Point(0, 5) });
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hermit/hermit_temp", 28, 0, 54, 0, 4, 23,
                new Vector2(14f, 34f),
                new Point[] { new Point(2, 5) });
            utm.SetPause(texture_hurt_right, 10);

            // The down-facing walk is the standard animation.
            utm.SetStandardAnimation(texture_down);

            // Only hit, hurt-texture, facing and death-sound delegates are assigned. Unlike the
            // rat, no collision attack delegates or OnCollision handler are attached.
            on_hit_sound_function = new OnHitSoundFunction(OnHitSoundFunction3);
            on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);
            die_sound_function = new DieSoundFunction(DieSoundFunction3);

            CreateStandardBody();

            LoadLight(screen_source, screen_source.mLightTexture, 20f, Color.White, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        /// <summary>
        /// Wander is added first to a fresh manager, so it is index 0 and the starting behavior.
        /// When Wander ends, control passes to Flee; Flee ends with ends_at_time set to 2 and
        /// passes back to Wander.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Wander = bm.AddBehavior();
            behavior_Flee = bm.AddBehavior();

            bm.behaviors[behavior_Wander].title = "Wander";
            bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
            // Wander still targets the closest hostile, but moves_regarding_target is false, so
            // its movement follows a random direction rechecked on a 2.75 cooldown, with move_move
            // 0.75 and move_wait 1.25.
            bm.behaviors[behavior_Wander].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Wander].direction_check_cooldown = 2.75f;
            bm.behaviors[behavior_Wander].move_move = 0.75f;
            bm.behaviors[behavior_Wander].move_wait = 1.25f;
            bm.behaviors[behavior_Wander].moves_regarding_target = false;
            bm.behaviors[behavior_Wander].minimum_distance = 12f;
            // With ends_if_outside_range_bound set and minimum_distance 12, Wander can end on
            // range, which hands over to Flee through next_behavior.
            bm.behaviors[behavior_Wander].ends_if_outside_range_bound = true;
            bm.behaviors[behavior_Wander].next_behavior = behavior_Flee;

            bm.behaviors[behavior_Flee].title = "Flee";
            bm.behaviors[behavior_Flee].new_target_closest_hostile = true;
            // Flee moves relative to the target, with minimum_distance 100 against Wander's 12.
            bm.behaviors[behavior_Flee].moves_regarding_target = true;
            bm.behaviors[behavior_Flee].minimum_distance = 100f;
            bm.behaviors[behavior_Flee].ends_at_time = 2f;
            // Pointing the hurt exit back at Flee itself means a hit during flight starts Flee
            // over instead of returning to Wander.
            bm.behaviors[behavior_Flee].ends_on_getting_hurt_next_behavior = behavior_Flee;
            bm.behaviors[behavior_Flee].next_behavior = behavior_Wander;
        }

        public override void InitDropTable()
        {
            // The same entries as the giant rat's table; clearing first keeps repeated calls from
            // stacking entries.
            ClearDropTable();

            drop_table.AddEntry(2f, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3f, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7f, DropTable.DropHealthpack);

            if (is_champion)
            {
                drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5f, DropTable.DropHealthpack);
            }
        }

        public override void Update(RunersTime time)
        {
            // The remove_me check below reads the flag after base.Update has run for this frame.
            base.Update(time);

            if (!remove_me)
            {
                // Only giant rats get the buff. The room's whole enemy list is searched every frame.
                List<Enemy> to_affect = screen_source.current_room.enemies.FindAll(ex => ex.unique_object_id == (int)Utilities.Enums.MasterEnemyList.GiantRat);
                // For every rat on every frame, a new Enemy_Hermit_Buff is built with this hermit
                // as its source and the buff particle attached, then handed to ApplyBuffSimple,
                // which decides how repeats combine.
                foreach (Enemy affect in to_affect)
                {
                    Enemy_Hermit_Buff buff = new Enemy_Hermit_Buff(this);
                    buff.SetParticle(particle_hermit_buff);
                    uber_Misc.ApplyBuffSimple(affect, buff);
                }

                // Pacing is driven by game time, not frames: after an emit at 4.0,
                // has_time_expired holds off the next one until 0.3 has passed, around 4.3.
                if(uber_Misc.has_time_expired(0.3f, last_aura_time, time))
                {
                    // The timestamp is updated only when the particle fires, so the interval is
                    // measured from the last emit and not from the last frame.
                    last_aura_time = time.gameTime;
                    screen_source.TriggerPEMParticle(particle_hermit_aura, MyPositionInPixels);
                }
            }
        }
    }
}
