/*
 * Runs the tier-1 air boss fight around an Enemy_Nimbirrus. IntroStart creates the cloud and flame
 * spells and places a static boss at the room's camera center. FightStart rings the room with
 * cloud buff placers on a timed script, and the fight also starts early if the boss is damaged
 * first. Once active, Update spawns pushmons on a timer, keeps the tornadoite count up to
 * max_tornados, steers the drifting clouds, and every 15 to 23 time units runs a phase-colored
 * script of signal particles ending in a shot. PhaseChangeCallback stores the phase and raises
 * pressure for phases 2 and 3, and Destroy clears the room and may unlock a secret.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Utilities;
using Runers.Objects.Spells;
using LanritroMisc = UberLibrary.uber_Misc;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    class Enemy_AirBoss1_Handler : BossHandler
    {
        /// <summary>
        /// Null until IntroStart creates it; only the inactive branch of Update checks it for null
        /// before use.
        /// </summary>
        Enemy_Nimbirrus boss;

        /// <summary>
        /// spell_clouds is the source every cloud buff placer is built from, and spell_flame is
        /// what ShootRed fires.
        /// </summary>
        Spell_AirBoss1_Clouds spell_clouds;
        Spell_AirBoss1_PoisonCloud spell_poison;
        Spell_AirBoss1_Powerbolt spell_powerbolt;
        Spell_AirBoss1_FlameCloud spell_flame;

        /// <summary>
        /// Interval passed to has_time_expired for pushmon spawns; PhaseChangeCallback lowers it
        /// from 0.55 to 0.45 in phase 2 and to 0.35 in phase 3, so spawns come faster.
        /// </summary>
        float next_pushmon = 0.55f;
        TimeSpan last_pushmon_time = TimeSpan.Zero;
        TimeSpan last_tornado_spawn_time = TimeSpan.Zero;
        /// <summary>
        /// Tornadoites spawned by this handler that have not yet flagged remove_me; Update compares
        /// its count with max_tornados, which PhaseChangeCallback raises from 2 to 4 and then to 5.
        /// </summary>
        List<Enemy_Tornadoite> tornados;
        int max_tornados = 2;

        /// <summary>
        /// Delay before the next colored attack: 15 for the first one, then redrawn between 15 and
        /// 23 each time one fires.
        /// </summary>
        float next_color_event = 15;
        TimeSpan last_color_event_time = TimeSpan.Zero;

        Spell_AirBoss1_Clouds_BuffPlacer[] clouds = new Spell_AirBoss1_Clouds_BuffPlacer[4];
        /// <summary>
        /// Clouds that wander between random points in the room; PhaseChangeCallback adds them and
        /// Update moves them.
        /// </summary>
        List<AirBoss1CloudStruct> moving_clouds;

        /// <summary>
        /// Effect ids returned by RegisterPEMParticle in the constructor; -1 before registration.
        /// </summary>
        int particle_signal_red = -1;
        int particle_signal_green = -1;
        int particle_signal_yellow = -1;

        public Enemy_AirBoss1_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_AirBoss1_SpellData.LoadSpellData();

            rune_affiliation = Enums.Runes.Air;
            tier = 1;
            // Base health 500 goes through Enemy.ApplyLifeScaling and is stored as both maximum
            // and current health.
            boss_max_health = Enemy.ApplyLifeScaling(500);
            boss_health = boss_max_health;

            handler_title = GameText.BeastiaryLibraryAirBoss1Name;
            handler_subtitle = GameText.BeastiaryLibraryAirBoss1Title;

            ticks.Add(0.8f);
            ticks.Add(0.4f);

            phase = 0;

            tornados = new List<Enemy_Tornadoite>();

            moving_clouds = new List<AirBoss1CloudStruct>();

            particle_signal_red = screen_source.RegisterPEMParticle("particles/enemies/airboss1/airboss1_red_signal");
            particle_signal_green = screen_source.RegisterPEMParticle("particles/enemies/airboss1/airboss1_green_signal");
            particle_signal_yellow = screen_source.RegisterPEMParticle("particles/enemies/airboss1/airboss1_yellow_signal");
        }

        /// <summary>
        /// Left empty: the boss is created in IntroStart rather than when the room spawns.
        /// </summary>
        public override void InitialSpawn(Room room)
        {
        }

        /// <summary>
        /// The cloud spell (425) is added to the screen's objects, while the flame spell (428) is
        /// held only in spell_flame. The boss is placed at the camera center converted to
        /// simulation units and stays static until the entrance script or early damage makes it
        /// movable. Its active state is limited to the Draw and UpdateTexture flags, and it is
        /// registered both as a screen object and as a room enemy.
        /// </summary>
        public override void IntroStart(RunersTime time, object data)
        {
            boss = new Enemy_Nimbirrus(screen_source, -1);

            spell_clouds = Spell.CreateOwnerlessSpell(425, UpdatableType.Enemy, screen_source, -1) as Spell_AirBoss1_Clouds;
            screen_source.objects.Add(spell_clouds);

            spell_flame = Spell.CreateOwnerlessSpell(428, UpdatableType.Enemy, screen_source, -1) as Spell_AirBoss1_FlameCloud;

            boss = new Enemy_Nimbirrus(screen_source, -1);
            boss.LoadContent();
            boss.body.Position = ConvertUnits.ToSimUnits(screen_source.current_room.camera_center_position);
            boss.body.BodyType = BodyType.Static;
            boss.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
            boss.FinalizeSetup();
            screen_source.objects.Add(boss);
            screen_source.current_room.enemies.Add(boss);
        }

        /// <summary>
        /// Script callback: data is the boxed Vector2 queued by FightStart, and the cast throws if
        /// any other type is passed.
        /// </summary>
        private void MakeCloud(RunersTime time, object data)
        {
            Spell_AirBoss1_Clouds_BuffPlacer clood = new Spell_AirBoss1_Clouds_BuffPlacer(spell_clouds, (Vector2)data, -1, null);
            screen_source.objects.Add(clood);
        }

        public override void FightStart(RunersTime time, object data)
        {
            Script entrance_script = new Script(screen_source);
            List<Vector2> cloud_spawn_positions = new List<Vector2>();
            // Walks the room border clockwise in steps of 3: top left to right, right side top to
            // bottom, bottom right to left, left side bottom to top. Strict bounds mean each
            // corner is added once, by the loop that starts there. For walls at 0 and 12, the top
            // loop yields x = 0, 3, 6, 9.
            for (float v = screen_source.current_room.RoomWallLeft; v < screen_source.current_room.RoomWallRight; v += 3)
            {
                cloud_spawn_positions.Add(new Vector2(v, screen_source.current_room.RoomWallTop));
            }
            for (float v = screen_source.current_room.RoomWallTop; v < screen_source.current_room.RoomWallBottom; v += 3)
            {
                cloud_spawn_positions.Add(new Vector2(screen_source.current_room.RoomWallRight, v));
            }
            for (float v = screen_source.current_room.RoomWallRight; v > screen_source.current_room.RoomWallLeft; v -= 3)
            {
                cloud_spawn_positions.Add(new Vector2(v, screen_source.current_room.RoomWallBottom));
            }
            for (float v = screen_source.current_room.RoomWallBottom; v > screen_source.current_room.RoomWallTop; v -= 3)
            {
                cloud_spawn_positions.Add(new Vector2(screen_source.current_room.RoomWallLeft, v));
            }
            // Shuffling changes only the order in which the clouds appear, not where they appear.
            LanritroMisc.ShuffleList<Vector2>(ref cloud_spawn_positions);
            for (int i = 0; i < cloud_spawn_positions.Count; i++)
            {
                // Cloud i fires at i * 2 / count, so all clouds appear within the first 2 time
                // units; with 40 positions they appear at 0, 0.05, ... 1.95.
                entrance_script.AddFunction(MakeCloud, i * (2 / (float)cloud_spawn_positions.Count), cloud_spawn_positions[i]);
            }
            // Runs half a unit after the last cloud. If the boss still has a body, it spawns two
            // tornadoites, calls base.FightStart with the time and data captured from the outer
            // call, and makes the boss body dynamic.
            ScriptFunction i_g_s = (time_, data_) =>
                {
                    if (boss != null && boss.body != null)
                    {
                        SpawnTornadoite();
                        SpawnTornadoite();
                        base.FightStart(time, data);
                        boss.body.BodyType = BodyType.Dynamic;
                    }
                };
            entrance_script.AddFunction(i_g_s, entrance_script.EndTime + .50f);

            base.FightStart(time, data);
        }

        /// <summary>
        /// Stores the phase that Update uses to choose the color event. Phases 2 and 3 each shorten
        /// the pushmon interval, raise the tornado cap and add two drifting clouds. moving_clouds
        /// is never cleared, so four clouds drift by phase 3.
        /// </summary>
        protected override void PhaseChangeCallback(int next_phase)
        {
            phase = next_phase;
            if (next_phase == 2)
            {
                next_pushmon = .45f;
                max_tornados = 4;
                // Each new cloud starts on a random wall spot and is finalized before being added
                // to objects. It then gets a random room point as its first target for Update to
                // steer toward.
                Spell_AirBoss1_Clouds_BuffPlacer new_cloud = new Spell_AirBoss1_Clouds_BuffPlacer(spell_clouds, screen_source.current_room.RandomSpotOnWall(-1, 2f), -1, null);
                new_cloud.FinalizeSetup();
                screen_source.objects.Add(new_cloud);
                AirBoss1CloudStruct cloudstr = new AirBoss1CloudStruct { cloud = new_cloud, target = screen_source.current_room.RandomPointInRoom() };
                moving_clouds.Add(cloudstr);
                new_cloud = new Spell_AirBoss1_Clouds_BuffPlacer(spell_clouds, screen_source.current_room.RandomSpotOnWall(-1, 2f), -1, null);
                new_cloud.FinalizeSetup();
                screen_source.objects.Add(new_cloud);
                cloudstr = new AirBoss1CloudStruct { cloud = new_cloud, target = screen_source.current_room.RandomPointInRoom() };
                moving_clouds.Add(cloudstr);
            }
            if (next_phase == 3)
            {
                next_pushmon = .35f;
                max_tornados = 5;
                Spell_AirBoss1_Clouds_BuffPlacer new_cloud = new Spell_AirBoss1_Clouds_BuffPlacer(spell_clouds, screen_source.current_room.RandomSpotOnWall(-1, 2f), -1, null);
                new_cloud.FinalizeSetup();
                screen_source.objects.Add(new_cloud);
                AirBoss1CloudStruct cloudstr = new AirBoss1CloudStruct { cloud = new_cloud, target = screen_source.current_room.RandomPointInRoom() };
                moving_clouds.Add(cloudstr);
                new_cloud = new Spell_AirBoss1_Clouds_BuffPlacer(spell_clouds, screen_source.current_room.RandomSpotOnWall(-1, 2f), -1, null);
                new_cloud.FinalizeSetup();
                screen_source.objects.Add(new_cloud);
                cloudstr = new AirBoss1CloudStruct { cloud = new_cloud, target = screen_source.current_room.RandomPointInRoom() };
                moving_clouds.Add(cloudstr);
            }
        }

        /// <summary>
        /// Kills every room enemy and every cloud buff placer on the screen (the entrance ring and
        /// the drifting ones), grants the achievement, then rolls for the secret. secret_unlocked
        /// is passed on to base.Destroy whether or not the roll changed it.
        /// </summary>
        public override void Destroy(bool secret_unlocked = false)
        {
            foreach (Enemy enemy in screen_source.current_room.enemies)
            {
                enemy.Die(null);
            }
            screen_source.objects.FindAll(u => u is Spell_AirBoss1_Clouds_BuffPlacer).ForEach(delegate(Updatable a) { (a as Spell_AirBoss1_Clouds_BuffPlacer).Die(); });
            AchievementLibrary.AchieveAchievement(Enums.MasterAchievementList.CloudWatcher);
            // The roll happens only while unlockable 2 is still locked. secret is 42 minus the
            // player's luck, and the unlock fires only when Globals.RandomInt(secret) returns 0,
            // so more luck shrinks the range; luck 2 gives RandomInt(40).
            if (BossUnlockableLibrary.boss_unlockables[2].progress == Progress.Locked)
            {
                int secret = 42 - RoomController.MyPlayer().GetLuck();

                if (Globals.RandomInt(secret) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[2].progress = Progress.Unlocked;
                    this.CheckSecretAchievements();
                }
            }
            base.Destroy(secret_unlocked);
        }

        public override void Update(RunersTime time)
        {
            // Before the fight is active, damage starts it. Once the boss drops below max_hp - 25
            // (for example under 475 of 500), its body is unfrozen and FightStart runs. Nothing
            // else in Update runs while inactive.
            if (!active)
            {
                if (boss != null && boss.current_hp < boss.max_hp - 25)
                {
                    boss.body.IsStatic = false;
                    this.FightStart(time, null);
                }
                return;
            }

            // Each pushmon gets a random bonus from Globals.RandomInt(15) added to base_move_speed
            // and enters from a random wall spot.
            if (LanritroMisc.has_time_expired(next_pushmon, last_pushmon_time, time))
            {
                last_pushmon_time = time.gameTime;
                int lvl_difference = Globals.RandomInt(15);
                Enemy_Pushmon pm = new Enemy_Pushmon(screen_source, -1);
                pm.base_move_speed += lvl_difference;
                pm.ReadyGo(screen_source.current_room.RandomSpotOnWall(-1, 1));
            }

            // Removes tornadoites that flagged remove_me; i-- re-checks the index the next element
            // shifted into. Null entries stay in the list and still count toward the cap.
            for (int i = 0; i < tornados.Count; i++)
            {
                if (tornados[i] != null && tornados[i].remove_me)
                {
                    tornados.RemoveAt(i);
                    i--;
                }
            }
            // At most one tornadoite is added every 8 units, and only below max_tornados, so a
            // raised cap fills one at a time. The two entrance tornadoites already fill the
            // phase-1 cap of 2.
            if (LanritroMisc.has_time_expired(8, last_tornado_spawn_time, time))
            {
                last_tornado_spawn_time = time.gameTime;
                if (tornados.Count < max_tornados)
                {
                    SpawnTornadoite();
                }
            }

            for (int i = 0; i < moving_clouds.Count; i++)
            {
                // Distances are in simulation units, the same as body positions. A cloud within
                // 0.5 of its target picks a new random target.
                if (Vector2.Distance(moving_clouds[i].cloud.body.Position, moving_clouds[i].target) < .5)
                {
                    moving_clouds[i].target = screen_source.current_room.RandomPointInRoom();
                }
                // Two puddle particles per cloud each update; the cloud then moves by 0.02 times
                // GetVectorToVector from its position to the target.
                screen_source.TriggerPEMParticle(moving_clouds[i].cloud.spell_source.particle_placer_puddle, moving_clouds[i].cloud.MyPositionInPixels);
                screen_source.TriggerPEMParticle(moving_clouds[i].cloud.spell_source.particle_placer_puddle, moving_clouds[i].cloud.MyPositionInPixels);
                moving_clouds[i].cloud.body.Position += (LanritroMisc.GetVectorToVector(moving_clouds[i].cloud.body.Position, moving_clouds[i].target) * .02f);
            }

            // The timer resets and the delay is redrawn before the phase is checked, so in phase 0
            // no attack is queued but the clock still restarts.
            if (LanritroMisc.has_time_expired(next_color_event, last_color_event_time, time))
            {
                last_color_event_time = time.gameTime;
                next_color_event = Globals.RandomFloatBetween(15, 23);

                if (phase == 1)
                {
                    // Queues 150 signal calls at i * 2 / 150 (0, about 0.0133, ... about 1.987)
                    // and the shot at exactly 2, so the shot always follows the last signal. The
                    // script runs once it is added to the screen's objects.
                    Script attack_script = new Script();
                    for (int i = 0; i < 150; i++)
                    {
                        attack_script.AddFunction(ParticleGreen, i * 2f / 150f);
                    }
                    attack_script.AddFunction(ShootGreen, 2);
                    screen_source.objects.Add(attack_script);
                }
                if (phase == 2)
                {
                    // Same timing as phase 1, but with red signals ending in the flame cloud.
                    Script attack_script = new Script();
                    for (int i = 0; i < 150; i++)
                    {
                        attack_script.AddFunction(ParticleRed, i * 2f / 150f);
                    }
                    attack_script.AddFunction(ShootRed, 2);
                    screen_source.objects.Add(attack_script);
                }
                if (phase == 3)
                {
                    // Same timing again, with yellow signals ending in powerbolts.
                    Script attack_script = new Script();
                    for (int i = 0; i < 150; i++)
                    {
                        attack_script.AddFunction(ParticleYellow, i * 2f / 150f);
                    }
                    attack_script.AddFunction(ShootYellow, 2);
                    screen_source.objects.Add(attack_script);
                }
            }
        }

        private void ParticleGreen(RunersTime time, object data)
        {
            // Random room points are in simulation units, so they are converted to display units
            // for the particle. Each of the 150 calls also re-inserts the boss's charge animation.
            screen_source.TriggerPEMParticle(particle_signal_green, ConvertUnits.ToDisplayUnits(screen_source.current_room.RandomPointInRoom()));
            boss.utm.InsertAnimationTimed(boss.animation_charge, 2, screen_source.time.gameTime, null, 2);
        }

        private void ShootGreen(RunersTime time, object data)
        {
            // Passes the boss's current behavior and its spell_PoisonCloud to ShootSpellOverride,
            // then plays the fire animation.
            boss.bm.ShootSpellOverride(boss.bm.GetCurrentBehavior(), boss.spell_PoisonCloud);
            boss.utm.InsertAnimationTimed(boss.animation_fire, .5f, screen_source.time.gameTime, null, 3);
        }

        private void ParticleRed(RunersTime time, object data)
        {
            screen_source.TriggerPEMParticle(particle_signal_red, ConvertUnits.ToDisplayUnits(screen_source.current_room.RandomPointInRoom()));
            boss.utm.InsertAnimationTimed(boss.animation_charge, 2, screen_source.time.gameTime, null, 2);
        }

        private void ShootRed(RunersTime time, object data)
        {
            // Red shots come from the handler's own flame spell, not from the boss's behavior
            // manager.
            this.spell_flame.Shoot();
            boss.utm.InsertAnimationTimed(boss.animation_fire, .5f, screen_source.time.gameTime, null, 3);
        }

        private void ParticleYellow(RunersTime time, object data)
        {
            screen_source.TriggerPEMParticle(particle_signal_yellow, ConvertUnits.ToDisplayUnits(screen_source.current_room.RandomPointInRoom()));
            boss.utm.InsertAnimationTimed(boss.animation_charge, 2, screen_source.time.gameTime, null, 2);
        }

        private void ShootYellow(RunersTime time, object data)
        {
            // Same as ShootGreen but with the boss's spell_Powerbolts.
            boss.bm.ShootSpellOverride(boss.bm.GetCurrentBehavior(), boss.spell_Powerbolts);
            boss.utm.InsertAnimationTimed(boss.animation_fire, .5f, screen_source.time.gameTime, null, 3);
        }

        private void SpawnTornadoite()
        {
            // Each tornadoite is tracked in tornados so Update can prune it and enforce
            // max_tornados.
            Enemy_Tornadoite etp = new Enemy_Tornadoite(screen_source, -1);
            etp.ReadyGo(screen_source.current_room.RandomPointInRoom(1));
            tornados.Add(etp);
        }
    }
}
