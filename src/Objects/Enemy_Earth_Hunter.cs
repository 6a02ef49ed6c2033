/*
 * Drives an earth beast that switches between chasing on the surface and travelling underground.
 * The Chase behavior zigzags toward its target and may cast three spells. When its timer runs out
 * it hands over to Burrow, whose arriving callback plays the burrow clip; once that clip is done,
 * the hunter drops its melee attack and becomes fast and untargetable. While burrowed it steers to
 * a point offset from its target. Update reads the disabled animation manager as the burrowed
 * state and leaves crack and dust particles and earth spike bullets behind it. Reaching the point
 * hands control back to Chase, whose arriving callback undoes every burrow change.
 */
using System;
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using ProjectMercury;
using Krypton.Lights;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Spells;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Earth_Hunter : Enemy
    {
        /// <summary>
        /// Game times of the last dust puff and the last spike made while burrowed; Update compares
        /// them against intervals of 0.2 and 0.1.
        /// </summary>
        System.TimeSpan last_burrow_particle = System.TimeSpan.Zero;
        System.TimeSpan last_burrow_spike = System.TimeSpan.Zero;

        /// <summary>
        /// Particle handles from RegisterPEMParticle in LoadContent; particleUnburrow fires both
        /// when going under and when coming up, while the other two are used only by Update's
        /// burrowed trail.
        /// </summary>
        int particleBurrow;
        int particleBurrowCrack;
        int particleUnburrow;

        /// <summary>
        /// Indices returned by bm.AddBehavior, used to link the two behaviors to each other and to
        /// reach them from the callbacks.
        /// </summary>
        int behavior_Chase;
        int behavior_Burrow;

        /// <summary>
        /// Indices returned by bm.AddSpell; only the first three are castable from Chase, and the
        /// Earth Spike spell serves as the source of the bullets Update drops while burrowed.
        /// </summary>
        int spell_0_Sand_Spray;
        int spell_1_Dust_Drone;
        int spell_2_Bouncing_Boulder;
        int spell_3_Earth_Spike;

        /// <summary>
        /// Animation handles for going under and coming up; they hold -1 until LoadContent
        /// registers them.
        /// </summary>
        int texture_burrow = -1;
        int texture_unburrow = -1;

        Vector2 direction = Vector2.One;

        /// <summary>
        /// Surface stats; UnborrowTextureCallback writes base_move_speed 25 back after burrowing
        /// raises it to 60, so the two values should stay in step.
        /// </summary>
        public Enemy_Earth_Hunter(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override): base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryEarthHunterName;
            unique_object_id = 102;

            base_move_speed = 25.0f;
            base_hp = 35.0f;
            base_density = 1.0f;
            damage = 1.0f;
            body_size = 0.5f;

            xp = 6.5f;
            entity_type = Runers.Utilities.Enums.EntityType.Beast;
        }

        /// <summary>
        /// Runs base.LoadContent first, then registers particles, sounds and animations, wires the
        /// per-enemy hook functions, and finally creates the body, which must exist before the
        /// collision handlers can be attached.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();


            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            particleBurrow = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_dust");
            // The crack particle uses the UnderObjects depth, so the trail left under a burrowed
            // hunter draws beneath other objects.
            particleBurrowCrack = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack", ParticleDepth.UnderObjects);
            particleUnburrow = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");

            //The spell list
            spells = new List<Spell>();

            //Sound effects
            s_hit_volume = 0.085f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_hit3");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_die3");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/beast/beast_attack");

            //Animations
            //Characer animations (Body System)
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 2), new Point(1, 2), new Point(2, 2));
            // Every clip is cut from the same Hunter_Earth sheet with the same layout and origin
            // and differs only in its frame points. There are walk, cast and hurt sets for each of
            // the four directions, and the walk and cast clips use the Reverse loop behavior and
            // the movement multiplier.
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;
            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 4), new Point(1, 4), new Point(2, 4));
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 1), new Point(1, 1), new Point(2, 1));
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;
            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 3), new Point(1, 3), new Point(2, 3));
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 8), new Point(1, 8), new Point(2, 8));
            utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;
            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 7), new Point(1, 7), new Point(2, 7));
            utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;
            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 5), new Point(1, 5), new Point(2, 5));
            utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;
            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 6), new Point(1, 6), new Point(2, 6));
            utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;
            // Hurt clips are single frames held with SetPause(…, 10).
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(2, 9));
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(3, 9));
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(0, 9));
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26), new Point(1, 9));
            utm.SetPause(texture_hurt_right, 10);
            utm.SetStandardAnimation(texture_down);

            // Unburrow and burrow use the same four frames in opposite order, so going under plays
            // the coming-up clip backwards; both run at speed 0.20.
            texture_unburrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                new Point(0, 10), new Point(1, 10), new Point(2, 10), new Point(3, 10));
            utm.SetSpeed(texture_unburrow, 0.20f);

            texture_burrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/hunter/Hunter_Earth", 32, 0, 48, 0, 4, 11, new Vector2(16, 26),
                new Point(3, 10), new Point(2, 10), new Point(1, 10), new Point(0, 10));
            utm.SetSpeed(texture_burrow, 0.20f);

            //OnHitSound Function
            on_hit_sound_function = OnHitSoundFunction3;
            //OnHitTextureFunction
            on_hit_texture_function = OnHitTextureFunction4D;
            //OnCastTextureFunction
            spell_cast_texture_function = SpellCastTextureFunction4DTimed;
            //UpdateDirectionTextureFunction
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            //Die sound function
            die_sound_function = DieSoundFunction3;

            //Attack functions (Default)
            collision_attack_funtion = CollisionAttackFunctionStandard;
            // These default attack and attack-sound functions are set to null while burrowed and
            // restored by UnborrowTextureCallback.
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            

            CreateStandardBody();
            // CollisionEventMelee is subscribed once here. UnborrowTextureCallback removes it and
            // adds it back so the count stays at one across burrow cycles, while
            // BurrowTextureCallback adds CollisionEventWallsOnly on top while underground.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
            body.OnSeparation += new OnSeparationEventHandler(SeparationEvent);
        }

        /// <summary>
        /// Builds two behaviors that hand over to each other: Chase runs for a timed stretch and
        /// then moves to Burrow, and Burrow returns to Chase when its custom destination is
        /// reached. Each behavior's arriving callback sets up the state for that phase.
        /// </summary>
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();
            behavior_Burrow = bm.AddBehavior();


            //adding spells
            spell_0_Sand_Spray = bm.AddSpell(new Spell_SandSpray(this, false, -1), 1, 1.5f, -1, 5, 0, 1, null);
            spell_1_Dust_Drone = bm.AddSpell(new Spell_DustDrone(this, false, -1), 1, 1.5f, 7, -1, 0, 1, null);
            spell_2_Bouncing_Boulder = bm.AddSpell(new Spell_BouncingBoulder(this, false, -1), 1, 1.5f, 7, -1, 0, 1, null);
            // Earth Spike is registered but is never added to a can_shoot_spells list; Update uses
            // it as the owner of the bullets it creates.
            spell_3_Earth_Spike = bm.AddSpell(new Spell_EarthSpike(this, false, -1), 1, 0, 7, -1, 0, 1, null);


            //Behavior Details
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_0_Sand_Spray);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Dust_Drone);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_2_Bouncing_Boulder);
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.10f;
            bm.behaviors[behavior_Chase].target_check_cooldown = 0.10f;
            // Chase starts with a timer of 1; each surfacing replaces it with
            // Globals.RandomIntBetween(1, 4).
            bm.behaviors[behavior_Chase].next_behavior = behavior_Burrow;
            bm.behaviors[behavior_Chase].ends_at_time = 1.0f;
            // Unburrow is Chase's arriving callback, which brings the hunter back to its surface
            // state.
            bm.behaviors[behavior_Chase].arriving_callback = Unburrow;

            //Behavior Details
            bm.behaviors[behavior_Burrow].title = "Burrow";
            bm.behaviors[behavior_Burrow].look_at_target = false;
            // With the override function set below, the destination is worked out from the
            // target's current body position each time it is computed.
            bm.behaviors[behavior_Burrow].find_direction_every_step = true;
            bm.behaviors[behavior_Burrow].direction_check_cooldown = 0.5f;
            bm.behaviors[behavior_Burrow].target_check_cooldown = 0.5f;
            // Getting within 0.4 of the destination switches to Chase.
            bm.behaviors[behavior_Burrow].move_to_point_distance_to_trigger = 0.4f;
            bm.behaviors[behavior_Burrow].move_to_point_reached_next_behavior = behavior_Chase;
            bm.behaviors[behavior_Burrow].arriving_callback = Burrow;
            // Touching a Cat1 or Cat7 fixture ends the behavior, and Collided rerolls the offset
            // for the next dig.
            bm.behaviors[behavior_Burrow].collision_end_categories.Add(Category.Cat1);
            bm.behaviors[behavior_Burrow].collision_end_categories.Add(Category.Cat7);
            bm.behaviors[behavior_Burrow].collision_callback = Collided;
            bm.behaviors[behavior_Burrow].move_to_point_override_function = CustomDirection;
            // Burrowing lasts at most 10, and can_shoot false keeps the hunter from casting while
            // underground.
            bm.behaviors[behavior_Burrow].ends_at_time = 10.0f;
            bm.behaviors[behavior_Burrow].can_shoot = false;
        }

        public override void LoadChampionBehaviors()
        {

        }

        /// <summary>
        /// Starts surfacing: stops the body, queues the unburrow clip with UnborrowTextureCallback
        /// as its callback, and turns the animation manager back on. Movement stays off, and spells
        /// get a 2-second internal cooldown so the hunter does not fire the moment it appears.
        /// </summary>
        private void Unburrow(Behavior b)
        {
            body.ResetDynamics();

            utm.InsertAnimation(texture_unburrow, UnborrowTextureCallback, 3);
            // utm.enabled doubles as the burrowed flag: BurrowTextureCallback clears it, and
            // Update spawns trail effects only while it is off, so turning it on here stops the
            // trail.
            utm.enabled = true;

            b.can_move = false;
            bm.SetInternalSpellCD(2.0f, screen_source.time.gameTime);
        }

        private void UnborrowTextureCallback()
        {
            // Each surfacing picks a fresh Chase duration before the next dig.
            bm.behaviors[behavior_Chase].ends_at_time = Globals.RandomIntBetween(1, 4);

            hp_bar_enabled = true;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            // Removing CollisionEventMelee before adding it again keeps exactly one subscription;
            // a plain += would stack another melee handler on each cycle, because the subscription
            // made in LoadContent is still attached.
            body.OnCollision -= CollisionEventWallsOnly;
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision += CollisionEventMelee;

            // These three lines undo BurrowTextureCallback's speed of 60, its Cat12 category and
            // its untargetable flag.
            base_move_speed = 25.0f;
            collision_category_override = Category.All;
            targetable = true;

            // Lets the current behavior move again now that the clip is done.
            bm.GetCurrentBehavior().can_move = true;
        }



        /// <summary>
        /// Starts digging: stops the body, queues the burrow clip with BurrowTextureCallback,
        /// freezes movement, and stores a new random offset from the target in Burrow's user_data,
        /// which CustomDirection reads.
        /// </summary>
        private void Burrow(Behavior b)
        {
            body.ResetDynamics();
            utm.InsertAnimation(texture_burrow, BurrowTextureCallback, 3);

            bm.GetCurrentBehavior().can_move = false;
            bm.behaviors[behavior_Burrow].user_data = uber_Misc.RandomPointOnCircle(2.8f);
        }

        /// <summary>
        /// Finishes going under. It turns off the animation manager (which Update reads as
        /// burrowed), hides the hp bar, clears the attack and its sound, and adds walls-only
        /// collision. It also raises speed from 25 to 60 and sets the Cat12 category and no
        /// targeting until UnborrowTextureCallback reverses these.
        /// </summary>
        private void BurrowTextureCallback()
        {
            utm.enabled = false;
            hp_bar_enabled = false;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);
            collision_attack_sound_function = null;
            collision_attack_funtion = null;
            body.OnCollision += CollisionEventWallsOnly;

            base_move_speed = 60.0f;
            collision_category_override = Category.Cat12;
            targetable = false;
            bm.GetCurrentBehavior().can_move = true;
        }

        /// <summary>
        /// Destination for Burrow is the target's body position plus the stored offset; for
        /// example, a target at (10, 5) with offset (2.8, 0) gives (12.8, 5). With no target or no
        /// target body it returns the hunter's own position. The cast expects Burrow to have stored
        /// a Vector2 in user_data first.
        /// </summary>
        private Vector2 CustomDirection(Behavior b)
        {
            if (b.target != null && b.target.body != null)
                return b.target.body.Position + ((Vector2)b.user_data);
            else
                return body.Position;
        }

        /// <summary>
        /// Runs when Burrow hits a Cat1 or Cat7 fixture and stores a new offset using 3.8 in place
        /// of Burrow's 2.8.
        /// </summary>
        private void Collided(Behavior b)
        {
            bm.behaviors[behavior_Burrow].user_data = uber_Misc.RandomPointOnCircle(3.8f);
        }


        /// <summary>
        /// After the base update, runs the burrowed-only effects while the body exists and utm is
        /// off: a crack particle on every update, a dust puff once 0.2 has passed since the last
        /// one, and an Earth Spike bullet at the body's position once 0.1 has passed.
        /// </summary>
        public override void  Update(RunersTime time)
        {
            base.Update(time);


            if (body != null && !utm.enabled)
            {
                screen_source.TriggerPEMParticle(particleBurrowCrack, MyPositionInPixels, visual_scale);

                if (uber_Misc.has_time_expired(0.2f, last_burrow_particle, time))
                {
                    // Stamping the time restarts the interval; without it the dust would fire on
                    // every update once the first interval had passed.
                    last_burrow_particle = time.gameTime;
                    screen_source.TriggerPEMParticle(particleBurrow, MyPositionInPixels, visual_scale);
                }

                if (uber_Misc.has_time_expired(0.1f, last_burrow_spike, time))
                {
                    last_burrow_spike = time.gameTime;
                    
                    // Each spike is created with the Earth Spike spell as its source, finalized,
                    // and then added to that spell's bullets list.
                    Spell_EarthSpike_Bullet b = new Spell_EarthSpike_Bullet(bm.spells[spell_3_Earth_Spike].spell, body.Position, -1, null);
                    b.FinalizeSetup();
                    bm.spells[spell_3_Earth_Spike].spell.bullets.Add(b);
                }
            }
        }

        /// <summary>
        /// Clears the table first so repeat calls do not stack entries; champions get four entries
        /// on top of the three base ones.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry(2, DropTable.DropRune, new RuneDropperData(1));
            drop_table.AddEntry(3, DropTable.DropRune, new RuneDropperData(0));
            drop_table.AddEntry(7, DropTable.DropHealthpack);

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
