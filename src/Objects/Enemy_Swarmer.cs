/*
 * Runs a small bug enemy that chases the closest hostile, grows faster the more fellow swarmers
 * are near it, and briefly flees in a random direction after striking, after being hit, or when a
 * nearby swarmer dies. Every 0.1 of time Update counts living swarmers within 3 units and stores a
 * speed multiplier of 1 + 0.08 per neighbour, capped at 3. GetCurrentMoveSpeed multiplies that
 * into the base speed. Flee is entered through InsertBehavior calls from the collision attack, the
 * on-hit hook and Die. Both behaviors are kept out of the manager's random picks.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects {
    class Enemy_Swarmer : Enemy {

//---------------------------------------------------------------- Declarations
		// BEHAVIOR
        int behavior_0_chase;
        /// <summary>
        /// Index of the Flee behavior. Die reuses this index on other swarmers, which works because
        /// every swarmer adds Chase and then Flee in the same order.
        /// </summary>
        int behavior_1_flee;

        /// <summary>
        /// Speed multiplier from nearby swarmers, kept between 1 and 3 and recomputed in Update.
        /// </summary>
        float bonus_movement = 1f;
        /// <summary>
        /// Game time of the last neighbour scan. It starts at zero and is moved forward each time a
        /// scan runs.
        /// </summary>
        TimeSpan last_movement_check = TimeSpan.Zero;
//===============================================================================
//  CONSTRUCTORS / INITIALIZORS
//===============================================================================

        public Enemy_Swarmer(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
            name = GameText.BeastiaryLibrarySwarmerName;
            unique_object_id = 40;
            base_move_speed = 50f;
            // Fragile: 3 hp and 0.5 damage, so its threat comes from numbers and the crowd speed
            // bonus.
            base_hp = 3f;
            base_density = 1f;
            damage = 0.5f;
            body_size = 0.2f;
            xp = 0.75f;
            entity_type = EntityType.Bug;
        }

        public override void LoadContent() {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();

            // SOUNDS ------------------------------------------------------------
            s_hit_volume = 0.08f;
            s_attack_volume = 0.06f;
            s_die_volume = 0.1f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/bat/bat_attack1");

            // TEXTURES/ANIMATIONS -----------------------------------------------
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_swarmer_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 0), new Microsoft.Xna.Framework.Point(1, 0) });
            utm.SetSpeed(texture_down, 0.25f);
            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_swarmer_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 1), new Microsoft.Xna.Framework.Point(1, 1) });
            utm.SetSpeed(texture_downleft, 0.25f);
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_swarmer_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 2), new Microsoft.Xna.Framework.Point(1, 2) });
            utm.SetSpeed(texture_left, 0.25f);
            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_swarmer_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 3), new Microsoft.Xna.Framework.Point(1, 3) });
            utm.SetSpeed(texture_upleft, 0.25f);
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_swarmer_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 4), new Microsoft.Xna.Framework.Point(1, 4) });
            utm.SetSpeed(texture_up, 0.25f);
            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_swarmer_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 5), new Microsoft.Xna.Framework.Point(1, 5) });
            utm.SetSpeed(texture_upright, 0.25f);
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_swarmer_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 6), new Microsoft.Xna.Framework.Point(1, 6) });
            utm.SetSpeed(texture_right, 0.25f);
            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/bat/bat_swarmer_temp", 32, 32, 2, 8, new Microsoft.Xna.Framework.Point[] { new Microsoft.Xna.Framework.Point(0, 7), new Microsoft.Xna.Framework.Point(1, 7) });
            utm.SetSpeed(texture_downright, 0.25f);

            utm.SetStandardAnimation(0);
            // Drawn at three quarters scale to match its body size of 0.2.
            utm.SetScaleAll(0.75f);

            on_hit_sound_function = new Enemy.OnHitSoundFunction(OnHitSoundFunction3);
            // Being hit triggers OnHitUnique, which inserts Flee.
            on_hit_unique_function = new Enemy.OnHitUniqueFunction(OnHitUnique);
            update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction8D);
            die_sound_function = new Enemy.DieSoundFunction(DieSoundFunction3);
            // A custom attack that makes the swarmer back off after each strike instead of staying
            // in contact.
            collision_attack_funtion = new CollisionAttackFunction(CollisionAttackFunctionStandardBat);
            collision_attack_sound_function = new CollisionAttackSoundFunction(CollisionAttackSoundFunction1);

            CreateStandardBody();
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);
            LoadLight(screen_source, screen_source.mLightTexture, 10f, Microsoft.Xna.Framework.Color.White, 1f, 1f, ShadowType.Illuminated, true, true);

        }

        /// <summary>
        /// Scales whatever the base speed works out to. For example, if the base returns 50 and
        /// three swarmers are near, the multiplier is 1.24 and the result is 62.
        /// </summary>
        public override float GetCurrentMoveSpeed() {
            return base.GetCurrentMoveSpeed() * bonus_movement;
        }

        public override void LoadBehaviors() {
            bm = new BehaviorManager();
            behavior_0_chase = bm.AddBehavior();
            behavior_1_flee = bm.AddBehavior();
            // Keeps Chase and Flee out of random behavior selection, so Flee starts from the
            // InsertBehavior calls in this class.
            bm.global_omitted_random_behaviors.Add(behavior_0_chase);
            bm.global_omitted_random_behaviors.Add(behavior_1_flee);

            bm.behaviors[behavior_0_chase].title = "Chase";
            // Chase locks onto the closest hostile, faces it, zigzags by 15 degrees and rechecks
            // its direction every 0.3.
            bm.behaviors[behavior_0_chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_chase].look_at_target = true;
            bm.behaviors[behavior_0_chase].zigs = true;
            bm.behaviors[behavior_0_chase].zig_degrees = 15f;
            bm.behaviors[behavior_0_chase].direction_check_cooldown = 0.3f;

            bm.behaviors[behavior_1_flee].title = "Flee";
            // Flee heads in a random direction and ends after 0.2, so the retreat is only a short
            // hop before the swarmer returns to its other behavior.
            bm.behaviors[behavior_1_flee].new_direction_is_random_direction = true;
            bm.behaviors[behavior_1_flee].ends_at_time = 0.2f;

        }

        /// <summary>
        /// Returns true only when the touched body's UserData is a Hittable. In that case it plays
        /// the attack sound if one is set, applies the hit and then inserts Flee. Any other contact
        /// returns false with no effect.
        /// </summary>
        bool CollisionAttackFunctionStandardBat(Fixture b) {
            Hittable h = b.Body.UserData as Hittable;
            if (h != null) {
                if (collision_attack_sound_function != null) {
                    collision_attack_sound_function();
                }
                h.OnHit(this);
                bm.InsertBehavior(behavior_1_flee);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Hook for the base class's hit handling: taking damage also sends the swarmer into a
        /// short flee.
        /// </summary>
        void OnHitUnique() {
            bm.InsertBehavior(behavior_1_flee);
        }

//===============================================================================
//  DROP TABLE
//===============================================================================
        public override void InitDropTable() {
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(5, DropTable.DropHealthpack);

            if (is_champion) {
                drop_table.AddEntry(10, DropTable.DropCombiner, 2);
                drop_table.AddEntry(4, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(2, DropTable.DropHealthpack);
            }

        }

        /// <summary>
        /// The base update runs first. The neighbour scan then runs at most once per 0.1 and is
        /// skipped once this swarmer is marked for removal.
        /// </summary>
        public override void Update(RunersTime time) {
            base.Update(time);
            if (!remove_me && uber_Misc.has_time_expired(0.1f, last_movement_check, time)) {
                last_movement_check = time.gameTime;
                int swarmer_neighbors = 0;
                // Reads current_room.enemies with no null check, so a current room must exist
                // while a swarmer updates.
                foreach (Enemy e in screen_source.current_room.enemies) {
                    // Only other live swarmers that have a body and are strictly closer than 3
                    // units count. Other enemy types never add to the bonus.
                    if (e != this && !e.remove_me && e.body != null && e is Enemy_Swarmer && Vector2.Distance(this.body.Position, e.body.Position) < 3) {
                        swarmer_neighbors++;
                    }
                }

                // For example, 5 neighbours give 1 + 0.4 = 1.4. The cap of 3 is reached at 25
                // neighbours.
                bonus_movement = Math.Min(1 + 0.08f * swarmer_neighbors, 3);
            }

        }

        /// <summary>
        /// The remove_me guard makes a repeated Die call do nothing, so neighbours are alerted and
        /// base.Die runs just once.
        /// </summary>
        public override void Die(Hittable killer = null) {
            if (!remove_me) {
                foreach (Enemy e in screen_source.current_room.enemies) {
                    // Uses the same neighbour filter as Update: each live swarmer within 3 units
                    // is told to flee before this one is removed.
                    if (e != this && !e.remove_me && e.body != null && e is Enemy_Swarmer && Vector2.Distance(this.body.Position, e.body.Position) < 3) {
                        (e as Enemy_Swarmer).bm.InsertBehavior(behavior_1_flee);
                    }
                }
                // Called after the alert loop, so neighbours are checked while this body is still
                // in place.
                base.Die(killer);
            }
        }

    }
}
