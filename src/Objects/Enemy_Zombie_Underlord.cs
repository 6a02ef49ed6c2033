/*
 * Drives a miniboss zombie that chases the player, casts poison and summoning spells, and burrows
 * for a timed phase when its health crosses set fractions. The constructor scales HP by dungeon
 * level, LoadContent registers particles, sounds, animations, callbacks, the physics body and a
 * light, and LoadBehaviors wires three behaviors and their spells into the behavior manager.
 * RemoveHealth switches to the burrowed behavior, whose arriving callback Burrow plays a burrow
 * animation whose completion callback turns the texture manager off and strips melee, targeting
 * and most collisions. Update treats a disabled texture manager as "burrowed" and spawns particles
 * and weakened zombies each tick. Leaving that behavior runs Unburrow, whose animation callback
 * restores everything.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;

using Krypton;
using Krypton.Lights;

using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Zombie_Underlord : Enemy
    {
        //level
        int level;

        //particles
        int particleBurrow;
        int particleBurrowCrack;
        int particleUnburrow;

        //behaviors
        int behavior_Chase;
        int behavior_BigSummonCurse;
        int behavior_BurrowedChase;

        //spells
        int spell_GooTrail;
        int spell_PoisonExplosion;
        
        int spell_PoisonCataclysm;
        int spell_UndeadWall;
        int spell_Dummy_SummonZomb;
        int spell_Dummy_SummonGooLaser;
        int spell_Dummy_SummonCurse;

        public Enemy_Zombie_Underlord(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            // Level is the global level minus five, clamped to 0..2. For example, global level 3
            // gives 0 and 450 HP, level 6 gives 1 and 530 HP, and level 9 clamps to 2 and 610 HP.
            level = UberLibrary.uber_Misc.ClampInt(Runers.Utilities.Globals.current_level - 5, 0, 2);

            name = GameText.BeastiaryLibraryZombieUnderlordName;
            unique_object_id = 133;

            base_move_speed = 30.0f;
            base_hp = 450 + (80 * level);
            base_density = 1.0f;
            damage = 1.0f;
            body_size = 1.0f;
            
            //loot
            xp = 50.0f;
            
            //type
            entity_type = Enums.EntityType.Undead;

            // Marks this enemy as a miniboss for whatever base-class or game logic reads the flag.
            is_miniboss = true;

            shadow_size = ShadowSize.s32;
            shadow_offset_pixels = new Vector2(0, 16.0f);
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            particleBurrow = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_dust");
            // The crack effect is drawn under objects and is triggered on every Update tick while
            // burrowed, so it sits on the ground beneath the body.
            particleBurrowCrack = screen_source.RegisterPEMParticle("particles/non_spell_xml/burrow_crack", ParticleDepth.UnderObjects);
            // The same earthspike dust is reused for both the burrow and the unburrow completion
            // effects.
            particleUnburrow = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");


            //projectiles
            spells = new List<Spell>();

            // Per-category volumes for the hit, attack and die sounds registered below.
            s_hit_volume = 0.075f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.085f;

            //sfx
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit1");
            s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit2");
            s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_hit3");

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die1");
            s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die2");
            s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_die3");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/zombie/zombie_attack1");

            //textures
            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 2), new Point(1, 2), new Point(2, 2)
                );
            utm.SetSpeed(texture_left, 0.35f);
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 4), new Point(1, 4), new Point(2, 4)
                );
            utm.SetSpeed(texture_up, 0.35f);
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 1), new Point(1, 1), new Point(2, 1)
                );
            utm.SetSpeed(texture_down, 0.35f);
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 3), new Point(1, 3), new Point(2, 3)
                );
            utm.SetSpeed(texture_right, 0.35f);
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // The cast animations set no speed, so they keep whatever default RegisterAnimation
            // gives them.
            texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 8), new Point(1, 8), new Point(2, 8)
                );
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;

            texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 7), new Point(1, 7), new Point(2, 7)
                );
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 5), new Point(1, 5), new Point(2, 5)
                );
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 6), new Point(1, 6), new Point(2, 6)
                );
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;


            // Each hurt animation is a single cell held with a pause of 10, with one direction per
            // column of row 9.
            texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(1, 9)
                );
            utm.SetPause(texture_hurt_left, 10);
            texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(3, 9)
                );
            utm.SetPause(texture_hurt_up, 10);
            texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 9)
                );
            utm.SetPause(texture_hurt_down, 10);
            texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(2, 9)
                );
            utm.SetPause(texture_hurt_right, 10);


            // Unburrow plays the four row-10 cells left to right, and burrow below plays the same
            // cells in reverse, both at speed 0.2.
            texture_unburrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(0, 10), new Point(1, 10), new Point(2, 10), new Point(3, 10)
                );
            utm.SetSpeed(texture_unburrow, 0.2f);
            texture_burrow = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/zombie/zombie_underlord", 64, 0, 64, 0, 4, 11,
                new Vector2(32.0f, 36.0f),
                new Point(3, 10), new Point(2, 10), new Point(1, 10), new Point(0, 10)
                );
            utm.SetSpeed(texture_burrow, 0.2f);

            // Walking down is the fallback animation.
            utm.SetStandardAnimation(texture_down);


            //callbacks
            on_hit_sound_function = OnHitSoundFunction3;
            on_hit_texture_function = OnHitTextureFunction4D;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction3;

            // These two melee callbacks are set to null while burrowed and reassigned in
            // UnborrowTextureCallback, so any change here must be mirrored there.
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;


            //Body Build
            CreateStandardBody();
            // The melee handler is attached once here. UnborrowTextureCallback removes it before
            // adding it again so it is not subscribed twice.
            body.OnCollision += CollisionEventMelee;

            //Lighting
            LoadLight(screen_source, screen_source.mLightTexture, 10.0f, Color.Green, 1f, 1f, ShadowType.Illuminated, true, true);
        }

        public override void LoadBehaviors()
        {
            // AddBehavior returns an index that later code uses to address the behavior in
            // bm.behaviors, so these three fields must be assigned before any configuration below.
            bm = new BehaviorManager();

            behavior_Chase = bm.AddBehavior();
            behavior_BurrowedChase = bm.AddBehavior();
            behavior_BigSummonCurse = bm.AddBehavior();

            spell_GooTrail = bm.AddSpell(new Spell_GooTrail(this, false, -1), 1.0f, 0.0f, -1.0f, -1.0f, 0.0f, 1.0f, null);
            spell_PoisonExplosion = bm.AddSpell(new Spell_PoisonExplosion(this, false, -1), 1.0f, 0.0f, -1.0f, -1.0f, 4.0f, 1.0f, null);

            spell_PoisonCataclysm = bm.AddSpell(new Spell_PoisonCataclysm(this, false, -1), 1.0f, 0.0f, -1.0f, 2.0f, 0.0f, 1.0f, null);

            // The three Spell_Dummy entries differ mainly in their last argument, which ties each
            // one to SummonZomb, SummonGoo or SummonCurse. Their cooldowns are set at the end of
            // this method.
            spell_Dummy_SummonZomb = bm.AddSpell(new Spell_Dummy(this, false, -1), 5.0f, 1.0f, -1.0f, -1.0f, 0.0f, 1.0f, SummonZomb);
            spell_Dummy_SummonGooLaser= bm.AddSpell(new Spell_Dummy(this, false, -1), 1.0f, 1.0f, -1.0f, -1.0f, 0.0f, 1.0f, SummonGoo);
            spell_Dummy_SummonCurse = bm.AddSpell(new Spell_Dummy(this, false, -1), 1.0f, 1.0f, -1.0f, -1.0f, 0.0f, 1.0f, SummonCurse);
            spell_UndeadWall = bm.AddSpell(new Spell_UndeadWall(this, false, -1), 1.0f, 3.0f, -1.0f, -1.0f, 0.0f, 1.0f, null);

            // With this flag set, each behavior lists its own spells. Chase gets six,
            // BurrowedChase gets only PoisonCataclysm, and Cursing disables shooting.
            bm.spells_defined_per_behavior = true;
            bm.behaviors[behavior_Chase].title = "Chase";
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_GooTrail);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_PoisonExplosion);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_Dummy_SummonZomb);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_Dummy_SummonGooLaser);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_Dummy_SummonCurse);
            bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_UndeadWall);
            bm.behaviors[behavior_Chase].zigs = true;
            bm.behaviors[behavior_Chase].zig_degrees = 20.0f;
            bm.behaviors[behavior_Chase].look_at_target = false;
            bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            bm.behaviors[behavior_Chase].target_check_cooldown = 0.1f;

            // Cursing holds the enemy in place facing the target until ends_at_time 5.0, then
            // hands control back to Chase. SummonCurse enters it.
            bm.behaviors[behavior_BigSummonCurse].title = "Cursing";
            bm.behaviors[behavior_BigSummonCurse].can_shoot = false;
            bm.behaviors[behavior_BigSummonCurse].can_move = false;
            bm.behaviors[behavior_BigSummonCurse].look_at_target = true;
            bm.behaviors[behavior_BigSummonCurse].ends_at_time = 5.0f;
            bm.behaviors[behavior_BigSummonCurse].next_behavior = behavior_Chase;

            bm.behaviors[behavior_BurrowedChase].title = "Burrow Event";
            bm.behaviors[behavior_BurrowedChase].can_shoot_spells.Add(spell_PoisonCataclysm);
            bm.behaviors[behavior_BurrowedChase].look_at_target = true;
            bm.behaviors[behavior_BurrowedChase].find_direction_every_step = true;
            bm.behaviors[behavior_BurrowedChase].target_check_cooldown = 0.5f;

            // Entering the burrowed behavior runs Burrow, and leaving it after ends_at_time 10.0
            // runs Unburrow before Chase resumes.
            bm.behaviors[behavior_BurrowedChase].arriving_callback = Burrow;
            bm.behaviors[behavior_BurrowedChase].departing_callback = Unburrow;

            bm.behaviors[behavior_BurrowedChase].ends_at_time = 10.0f;
            bm.behaviors[behavior_BurrowedChase].next_behavior = behavior_Chase;

            //managing dump spells cooldowns
            (bm.spells[spell_Dummy_SummonGooLaser].spell as Spell_Dummy).SetCooldown(7.6f);
            (bm.spells[spell_Dummy_SummonCurse].spell as Spell_Dummy).SetCooldown(14.0f);
            (bm.spells[spell_Dummy_SummonZomb].spell as Spell_Dummy).SetCooldown(2.4f);
        }

        /// <summary>
        /// Spawns a goo ball at a random room point, passing 4.0 to the room's point picker.
        /// </summary>
        void SummonGoo()
        {
            Enemy_GooBall gb = new Enemy_GooBall(screen_source, -1);
            gb.ReadyGo( screen_source.current_room.RandomPointInRoom(4.0f) );
        }

        /// <summary>
        /// Spawns one zombie at a room point chosen relative to the player's body position, using
        /// the 1.0 and 7.0 arguments.
        /// </summary>
        void SummonZomb()
        {
            Enemy_Zomb z = new Enemy_Zomb(screen_source, -1);
            z.ReadyGo(screen_source.current_room.RandomPointInRoomAwayFrom(1.0f, RoomController.MyPlayer().body.Position, 7.0f));
        }

        /// <summary>
        /// Locks the boss into the Cursing behavior, applies the curse buff to the local player,
        /// then schedules a wave of weakened zombies on the room walls.
        /// </summary>
        void SummonCurse()
        {
            bm.SetBehavior(behavior_BigSummonCurse);

            Enemy_Zombie_Underlord_Curse_Buff b = new Enemy_Zombie_Underlord_Curse_Buff(this);
            UberLibrary.uber_Misc.ApplyBuffSimple(RoomController.MyPlayer(), b);

            //summon zombs with delay
            Script s = new Script(screen_source);

            // Twenty scripted spawns are offset by i * 0.1, so they land at 0.0, 0.1, up to 1.9
            // after the script starts.
            for (int i = 0; i < 20; i++)
            {
                s.AddFunction(
                    delegate(RunersTime time, object data)
                    {
                        Enemy_Zomb za = new Enemy_Zomb(screen_source, -1);
                        za.ReadyGo(screen_source.current_room.RandomSpotOnWall(-1, 1.0f));
                        // HP is divided after ReadyGo, leaving each wall zombie with a third of
                        // its starting health.
                        za.current_hp /= 3.0f;
                    }, (float)i * 0.1f, null, false);
            }
        }

        /// <summary>
        /// Departing callback of the burrowed behavior. It stops the body, queues the unburrow
        /// animation, and re-enables the texture manager, which ends Update's burrowed branch at
        /// once. Movement stays frozen until UnborrowTextureCallback runs.
        /// </summary>
        void Unburrow(Behavior b)
        {
            body.ResetDynamics();
            utm.InsertAnimation(texture_unburrow, UnborrowTextureCallback, 3);
            utm.enabled = true;
            b.can_move = false;
        }

        /// <summary>
        /// Runs when the unburrow animation finishes and undoes every change made by
        /// BurrowTextureCallback.
        /// </summary>
        void UnborrowTextureCallback()
        {
            // Gives Chase a random ends_at_time drawn by RandomIntBetween(1, 4).
            bm.behaviors[behavior_Chase].ends_at_time = Globals.RandomIntBetween(1, 4);

            hp_bar_enabled = true;
            // The dust effect plays at the position where the boss resurfaces.
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);

            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            //remove walls-only collision handling
            body.OnCollision -= CollisionEventWallsOnly;

            //re-add melee attack
            body.OnCollision -= CollisionEventMelee;
            body.OnCollision += CollisionEventMelee;

            //behavior speed to movement speed
            base_move_speed = 30.0f;

            //body collisions now can hit all layers
            collision_category_override = Category.All;

            //targetable
            targetable = true;

            // Movement is re-enabled on whichever behavior is current when the animation ends, not
            // on the behavior passed to Unburrow.
            bm.GetCurrentBehavior().can_move = true;
        }

        /// <summary>
        /// Arriving callback of the burrowed behavior. It stops the body and freezes movement while
        /// the burrow animation plays, and BurrowTextureCallback then finishes the transition.
        /// </summary>
        void Burrow(Behavior b)
        {
            body.ResetDynamics();
            utm.InsertAnimation(texture_burrow, BurrowTextureCallback, 3);
            bm.GetCurrentBehavior().can_move = false;
        }

        /// <summary>
        /// Completes the burrow. Turning utm off hides the sprite and is the flag Update checks to
        /// run the burrowed particle and spawn logic.
        /// </summary>
        public void BurrowTextureCallback()
        {
            utm.enabled = false;
            hp_bar_enabled = false;
            screen_source.TriggerPEMParticle(particleUnburrow, MyPositionInPixels, visual_scale);

            // With both melee callbacks null, contact with the burrowed body makes no attack sound
            // and deals no collision attack.
            collision_attack_sound_function = null;
            collision_attack_funtion = null;

            //add walls-only collision handling
            body.OnCollision += CollisionEventWallsOnly;

            //behavior speed to movement speed
            base_move_speed = 30.0f;

            //body collisions only hits walls
            collision_category_override = Category.Cat12;

            //not targetable
            targetable = false;

            // Movement is restored after the animation, so the burrowed chase begins only once the
            // boss is fully underground.
            bm.GetCurrentBehavior().can_move = true;
        }

        /// <summary>
        /// Game time of the last zombie spawned while burrowed. Update compares it against a 0.8
        /// interval.
        /// </summary>
        TimeSpan last_zomb_spawn = TimeSpan.Zero;
        
        Vector2 direction = Vector2.One;

        /// <summary>
        /// Game time of the last burrow dust burst, checked against a 0.2 interval.
        /// </summary>
        TimeSpan last_burrow_particle = TimeSpan.Zero;

        /// <summary>
        /// Both stay -1 until LoadContent registers the animations. Burrow and Unburrow rely on
        /// that having happened.
        /// </summary>
        int texture_burrow = -1;
        int texture_unburrow = -1;

        public override void Update(RunersTime time)
        {
            // The base update runs first, so behavior changes and animation callbacks from this
            // tick are already applied before the burrowed check.
            base.Update(time);

            //while burrowed, do the spawn
            if (body != null && !utm.enabled)
            {
                // Triggered on every tick with no timer, so the crack effect is continuous
                // underfoot.
                screen_source.TriggerPEMParticle(particleBurrowCrack, MyPositionInPixels, visual_scale);

                // Larger dust bursts at 1.5 times the visual scale, rate-limited to one per 0.2.
                if (UberLibrary.uber_Misc.has_time_expired(0.2f, last_burrow_particle, time))
                {
                    last_burrow_particle = time.gameTime;
                    screen_source.TriggerPEMParticle(particleBurrow, MyPositionInPixels, visual_scale*1.5f);
                }

                // One zombie every 0.8 while burrowed, each cut to a quarter of its HP. A 10.0
                // burrow phase therefore yields about a dozen.
                if (UberLibrary.uber_Misc.has_time_expired(0.8f, last_zomb_spawn, time))
                {
                    last_zomb_spawn = time.gameTime;
                    Enemy_Zomb z = new Enemy_Zomb(screen_source, -1);
                    z.ReadyGo(screen_source.current_room.RandomPointInRoom(1.0f));
                    z.current_hp /= 4.0f;
                }
            }
        }

        public override void RemoveHealth(float amount, RemoveHealthType type)
        {
            // Damage is applied first so the threshold checks see the new HP.
            base.RemoveHealth(amount, type);

            // Each threshold switches to the burrowed behavior. A single hit that crosses both
            // still makes only one SetBehavior call, because the two tests share one branch.
            if (HPCrossedThreshold(0.66f) || 
                HPCrossedThreshold(0.33f)
                )
            {
                bm.SetBehavior(behavior_BurrowedChase);
            }
        }

        public override void InitDropTable()
        {
            // Clears any inherited entries, then adds two entries weighted 50 each, which differ
            // only in the RuneDropperData argument: 2 in the first entry and 1 in the second.
            ClearDropTable();

            drop_table.AddEntry(50.0f, Utilities.DropTable.DropRune, new RuneDropperData(2));
            drop_table.AddEntry(50.0f, Utilities.DropTable.DropRune, new RuneDropperData(1));
        }
    }
}
