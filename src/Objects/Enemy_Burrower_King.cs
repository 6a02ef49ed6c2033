/*
 * Runs a burrowing boss enemy that switches between a surfaced Chase phase and an underground
 * Burrow phase. Two behaviors in its BehaviorManager hand control back and forth. Each behavior's
 * arriving callback freezes movement and queues a transition animation. The animation's callback
 * then flips the shared state: sprite visibility through utm.enabled, the HP bar, the collision
 * handler, move speed, collision category and targetability. Each burrow also spawns two
 * Enemy_Burrower minions. While the king is hidden, Update emits trail particles, and
 * CustomDirection steers it toward a random offset around its target, which Collided rerolls.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FarseerPhysics.Factories;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Enemy_Burrower_King : Enemy
    {
        // userIDs
        int particleBurrow;
        /// <summary>
        /// particleBurrowCrack is registered at UnderObjects depth and fired every frame while
        /// burrowed; particleUnburrow serves as the puff for both digging in and surfacing.
        /// </summary>
        int particleBurrowCrack;
        int particleUnburrow;

        /// <summary>
        /// Spell slot indices returned by bm.AddSpell; both are listed only in the Chase behavior's
        /// can_shoot_spells, and the Burrow behavior lists none.
        /// </summary>
        int spell_0_Shifting_Sands;
        int spell_1_Dust_Drone;

        /// <summary>
        /// Animation indices from utm.RegisterAnimation; they stay -1 until LoadContent registers
        /// them.
        /// </summary>
        int texture_burrow = -1;
        int texture_unburrow = -1;

        public Enemy_Burrower_King(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryBurrowerKingName;
            unique_object_id = 100;
            base_move_speed = 25;
            base_hp = 34;
            base_density = 1;
            damage = 1;
            body_size = 1;
            xp = 18;

            entity_type = Enums.EntityType.Bug; 
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particleBurrow = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_dust");
            particleBurrowCrack = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack", ParticleDepth.UnderObjects);
            particleUnburrow = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");

            spells = new List<Spell>();

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/burrower/burrower_hurt");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/burrower/burrower_die");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/burrower/burrower_attack");

            // walking
            texture_down = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/burrower/burrower_king"
                , 64, 64, 4, 4
                , new Point(0, 0)
                , new Point(1, 0)
                , new Point(2, 0)
                , new Point(3, 0)
            );
            // The king has one walking animation, made of the four frames of row 0, which matches
            // the 1D direction texture function set below.
            utm.SetSpeed(texture_down, 0.16f);
            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;

            // Burrow and unburrow play the same row 1 frames in opposite order (columns 3 to 0
            // versus 0 to 3), so digging in is surfacing played backwards.
            texture_burrow = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/burrower/burrower_king"
                , 64, 64, 4, 4
                , new Point(3, 1)
                , new Point(2, 1)
                , new Point(1, 1)
                , new Point(0, 1)
            );
            utm.SetSpeed(texture_burrow, 0.16f);

            texture_unburrow = utm.RegisterAnimation(
                screen_source.ScreenManager,
                "enemies/burrower/burrower_king"
                , 64, 64, 4, 4
                , new Point(0, 1)
                , new Point(1, 1)
                , new Point(2, 1)
                , new Point(3, 1)
            );
            utm.SetSpeed(texture_unburrow, 0.16f);

            utm.SetStandardAnimation(0);
            utm.SetScaleAll(0.9f);

            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            
            // The body must exist before CollisionEventMelee is subscribed; melee is the surfaced
            // collision mode that the burrow callbacks swap out and restore.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
        }
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            // p0
            behavior_Chase = bm.AddBehavior();
            behavior_Burrow = bm.AddBehavior();

            // spells
            spell_0_Shifting_Sands = bm.AddSpell(new Spell_Shifting_Sands(this, false, -1), 1, 0, -1, -1, 0, 1, null);
            spell_1_Dust_Drone = bm.AddSpell(new Spell_DustDrone(this, false, -1), 1, 0, -1, -1, 0, 1, null);   

            // behaviors
            bm.spells_defined_per_behavior = true;

            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Shifting_Sands);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Dust_Drone);
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].target_check_cooldown = 0.1f;
            // Chase lasts ends_at_time (1 here, rerolled by UnborrowTextureCallback) and then
            // hands over to Burrow. Burrow returns to Chase when it comes within 0.4 of its
            // move-to point, and its own ends_at_time is 10.
            bm.behaviors[behavior_Chase].next_behavior = behavior_Burrow;
            bm.behaviors[behavior_Chase].ends_at_time = 1;
            // Unburrow is Chase's arriving callback and Burrow is Burrow's, so each phase change
            // starts with that phase's transition method.
            bm.behaviors[behavior_Chase].arriving_callback = Unburrow;

            bm.behaviors[behavior_Burrow].title = "Burrow";
            bm.behaviors[behavior_Burrow].look_at_target = false;
            bm.behaviors[behavior_Burrow].find_direction_every_step = true;
            bm.behaviors[behavior_Burrow].direction_check_cooldown = 0.5f;
            bm.behaviors[behavior_Burrow].target_check_cooldown = 0.5f;
            bm.behaviors[behavior_Burrow].move_to_point_distance_to_trigger = 0.4f;
            bm.behaviors[behavior_Burrow].move_to_point_reached_next_behavior = behavior_Chase;

            bm.behaviors[behavior_Burrow].collision_end_categories.Add(Category.Cat1);
            bm.behaviors[behavior_Burrow].collision_end_categories.Add(Category.Cat7);

            bm.behaviors[behavior_Burrow].collision_callback = Collided;
            bm.behaviors[behavior_Burrow].arriving_callback = Burrow;
            // The Burrow behavior does not head straight for the target; CustomDirection supplies
            // its move-to point.
            bm.behaviors[behavior_Burrow].move_to_point_override_function = CustomDirection;
        
            bm.behaviors[behavior_Burrow].ends_at_time = 10;
        }
        public override void LoadChampionBehaviors()
        {
 	        // no special behaviors for champions
        }

        /// <summary>
        /// Stops the body and queues the unburrow animation with UnborrowTextureCallback. It
        /// re-enables utm, which BurrowTextureCallback turned off, so the sprite can show again.
        /// can_move stays false until the callback, so the king cannot move while surfacing.
        /// </summary>
        void Unburrow(Behavior b)
        {
            body.ResetDynamics();
            utm.InsertAnimation(texture_unburrow, UnborrowTextureCallback, 3);
            utm.enabled = true;
            b.can_move = false;
        }
        /// <summary>
        /// Undoes BurrowTextureCallback: it restores the melee attack hooks, speed 25, Category.All
        /// and targetability. It also rerolls Chase's duration with Globals.RandomIntBetween(1, 3),
        /// so surfaced stints vary in length.
        /// </summary>
        void UnborrowTextureCallback()
        {
            bm.behaviors[behavior_Chase].ends_at_time = Globals.RandomIntBetween(1, 3);
            hp_bar_enabled = true;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            // Both handlers are removed before CollisionEventMelee is added back, so exactly one
            // subscription remains. In C#, -= of a handler that isn't subscribed does nothing,
            // while a repeated += would fire the handler twice per collision.
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision += CollisionEventMelee;
            base_move_speed = 25;
            collision_category_override = Category.All;
            targetable = true;
            // Uses the current behavior rather than a passed Behavior, because this runs later as
            // an animation callback.
            bm.GetCurrentBehavior().can_move = true;
        }
        /// <summary>
        /// Freezes movement and queues the burrow animation. It stores a fresh offset from
        /// RandomPointOnCircle(1.9 * 2 = 3.8) in user_data, so CustomDirection has a Vector2 to
        /// read once BurrowTextureCallback lets the king move.
        /// </summary>
        void Burrow(Behavior b)
        {
            body.ResetDynamics();
            utm.InsertAnimation(texture_burrow, BurrowTextureCallback, 3);
            bm.GetCurrentBehavior().can_move = false;
            bm.behaviors[behavior_Burrow].user_data = UberLibrary.uber_Misc.RandomPointOnCircle(1.9f * 2);
        }
        void BurrowTextureCallback()
        {
            // utm.enabled false is also the flag Update checks to emit the burrow trail; Unburrow
            // sets it back to true.
            utm.enabled = false;
            hp_bar_enabled = false;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);
            collision_attack_sound_function = null;
            collision_attack_funtion = null;
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision += CollisionEventWallsOnly;
            // Underground speed is 60 against 25 on the surface, and Category.Cat12 replaces
            // Category.All until UnborrowTextureCallback restores it.
            base_move_speed = 60;
            collision_category_override = Category.Cat12;
            targetable = false;
            bm.GetCurrentBehavior().can_move = true;

            // Each burrow adds two Enemy_Burrower minions at random points at distance 2 from the
            // king.
            for (int i = 0; i < 2; i++)
            {
                Enemy_Burrower spawned = new Enemy_Burrower(screen_source, -1);
                spawned.ReadyGo(UberLibrary.uber_Misc.RandomPointOnCircle(body.Position, 2)); // for spawning without also being added
                spawned.awarded_xp = true;
                // Each minion gets its own offset and is switched to its burrow behavior without
                // callbacks. Its BurrowTextureCallback is then called directly, so it skips the
                // dig-in step the king goes through.
                spawned.bm.behaviors[spawned.behavior_Burrow].user_data = UberLibrary.uber_Misc.RandomPointOnCircle(1.9f * 2);
                spawned.bm.SetBehaviorNoCallbacks(spawned.behavior_Burrow);
                spawned.BurrowTextureCallback();
            }
        }
        int behavior_Chase;
        int behavior_Burrow;
        Vector2 direction = Vector2.One;
        /// <summary>
        /// Gives the Burrow behavior's move-to point as the target's position plus the user_data
        /// offset. For example, a target at (10, 5) with offset (3.8, 0) gives (13.8, 5). With no
        /// target or target body, it returns the king's own position.
        /// </summary>
        private Vector2 CustomDirection(Behavior b)
        {
            if (b.target != null && b.target.body != null)
            {
                return b.target.body.Position + (Vector2)b.user_data;
            }
            else
            {
                return body.Position;
            }
        }
        /// <summary>
        /// Runs as the Burrow behavior's collision callback and rerolls the offset, so the king
        /// heads for a different point around the target.
        /// </summary>
        void Collided(Behavior b)
        {
            bm.behaviors[behavior_Burrow].user_data = UberLibrary.uber_Misc.RandomPointOnCircle(1.9f * 2);    
        }

        /// <summary>
        /// Game time of the last burrow dust puff, used to throttle it in Update.
        /// </summary>
        TimeSpan last_burrow_particle = TimeSpan.Zero;
        public override void Update(RunersTime time)
        {
            base.Update(time);

            // utm.enabled false marks the burrowed phase.
            if (body != null && utm.enabled == false)
            {
                screen_source.TriggerPEMParticle(particleBurrowCrack, MyPositionInPixels, visual_scale);

                // The crack fires every frame, while the dust fires at most once per 0.2 s of game
                // time.
                if (UberLibrary.uber_Misc.has_time_expired(0.2f, last_burrow_particle, time))
                {
                    last_burrow_particle = time.gameTime;
                    screen_source.TriggerPEMParticle(particleBurrow, MyPositionInPixels, visual_scale);
                }
            }
        }
        public override void InitDropTable()
        {
            ClearDropTable();
            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1)); // 2% Earth Rune
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0)); // 3% Fire Rune
            drop_table.AddEntry(7, DropTable.DropHealthpack); // 7% healthpack

            // Champions keep the three base entries and gain four more.
            if (is_champion)
            {
                drop_table.AddEntry(50, DropTable.DropCombiner, 2);
                drop_table.AddEntry(10, DropTable.DropRune, new RuneDropperData(0));
                drop_table.AddEntry(5, DropTable.DropRune, new RuneDropperData(2));
                drop_table.AddEntry(5, DropTable.DropHealthpack);
            }
        }
    }
}
