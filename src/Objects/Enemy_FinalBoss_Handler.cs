/*
 * Runs the final boss fight as a series of rune phases on one boss enemy. The constructor shuffles
 * ten runes. FightStart and each phase change call NextRune, which first leaves a lasting room
 * effect for the outgoing rune and then loads the next rune's loadout on the boss. Update and Draw
 * drive the Periodic methods, which act only while their rune is current or its leftover flag is
 * set, timing themselves against screen_source.time. Destroy clears the leftovers and, below
 * difficulty 3, spawns a dummy whose death through DummyDestroy starts a timed callback chain
 * ending in the win screen and credits.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using UberLibrary;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    class Enemy_FinalBoss_Handler : BossHandler
    {
        /// <summary>
        /// Refreshed every Update while the boss body exists, so Destroy can place the dummy and
        /// the master rune where the boss last stood even after its body is gone.
        /// </summary>
        Vector2 last_boss_position = Vector2.Zero;
        Enemy_FinalBoss boss = null;
        /// <summary>
        /// Reset to none in Destroy. PeriodicFire reads it to decide whether lasers fire, and
        /// NextRune treats none as the signal to skip the cleanup step on the first pick.
        /// </summary>
        public Runes current_rune = Runes.none;
        /// <summary>
        /// Queue of remaining runes. NextRune takes the front entry and removes it, so each rune
        /// comes up once per fight.
        /// </summary>
        List<Runes> runes = null;
        /// <summary>
        /// Set by the luck roll in Destroy and passed to base.Destroy on the difficulty 3 and up
        /// branch.
        /// </summary>
        bool is_secret_unlocked = false;

        #region Fire

        Spell_FinalBoss_MagmaLazer magma_lazer = null;
        /// <summary>
        /// Game time of the last laser shot, checked against a 1.4 second interval in PeriodicFire.
        /// </summary>
        TimeSpan last_magma_lazer_time = TimeSpan.Zero;

        #endregion

        #region Water

        /// <summary>
        /// True once Water has ended and its player penalty is in place; Destroy checks it so the
        /// penalty is undone only once.
        /// </summary>
        bool water_effect_applied = false;

        #endregion

        #region Air

        /// <summary>
        /// Created when Air starts. It follows the boss while Air is current and is parked at a
        /// random point once Air ends.
        /// </summary>
        Spell_FinalBoss_Vacuum_Buff_Placer vacumm_placer = null;
        /// <summary>
        /// Set when Air ends, which stops PeriodicAir from moving the vacuum placer with the boss.
        /// </summary>
        bool air_effect_applied = false;

        #endregion

        #region Dark

        /// <summary>
        /// Single-entry buff list built when Dark ends and reapplied to the player by PeriodicDark.
        /// </summary>
        List<Buff> curse_list = null;
        bool dark_effect_applied = false;
        TimeSpan last_curse_time = TimeSpan.Zero;

        #endregion

        #region Light

        Spell_ReactivePillar ractive_pillar = null;
        /// <summary>
        /// The three pillars placed while Light is current; they are killed when Light ends.
        /// </summary>
        List<Spell_ReactivePillar_Buff_Placer> pillars = null;

        #endregion

        #region Shock

        bool shock_effect_applied = false;
        Spell_Floor10Powerbolt shock_spell = null;
        /// <summary>
        /// Particle and sound ids in this class are filled by the screen's Register calls in the
        /// constructor and hold -1 only before that.
        /// </summary>
        int shock_cloud_particle = -1;
        /// <summary>
        /// Sim-unit point chosen when Shock ends. PeriodicShock converts it to display units for
        /// the cloud particle and fires bolts from it.
        /// </summary>
        Vector2 shock_cloud_position = Vector2.Zero;
        TimeSpan last_shock_time = TimeSpan.Zero;

        #endregion

        #region Earth

        Destructible_CaveRock16 earth_rock = null;
        /// <summary>
        /// Rock hp recorded at the previous quake check. PeriodicEarth quakes only when the rock's
        /// hp still equals it, meaning the rock took no damage during the last interval.
        /// </summary>
        float last_rock_hp = 0;
        Spell_Quake spell_quake = null;
        bool earth_effect_applied = false;
        TimeSpan last_quake_time = TimeSpan.Zero;
        int rock_charge_particle = -1;

        #endregion

        #region Speed

        int teleport_sound = -1;
        int teleport_charge = -1;
        int teleport_particle = -1;

        #endregion

        #region Mind

        bool mind_effect_applied = false;
        /// <summary>
        /// Random offset of length 100 picked when Mind ends; the decoy cursor is drawn this far
        /// from the real mouse position.
        /// </summary>
        Vector2 mind_cursor_offset = Vector2.Zero;

        #endregion

        #region Entropy

        Spell_TheGrudge_Destructible grudge = null;

        #endregion

        #region Methods

        /// <summary>
        /// Sets this boss's stats, title and nine health ticks at each tenth of health, then
        /// shuffles the rune queue. Together with the first pick in FightStart, the nine ticks give
        /// ten NextRune calls if each tick brings one phase change, matching the ten queued runes.
        /// </summary>
        public Enemy_FinalBoss_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_FinalBoss_SpellData.LoadSpellData();

            rune_affiliation = Runes.Light;
            this.tier = 4;
            // The base life of 2000 passes through Enemy.ApplyLifeScaling before it becomes both
            // max and current health.
            boss_max_health = Enemy.ApplyLifeScaling(2000f);
            boss_health = boss_max_health;

            this.handler_title = GameText.BeastiaryLibraryFinalBossName;
            this.handler_subtitle = GameText.BeastiaryLibraryFinalBossTitle;

            this.ticks.Add(0.9f);
            this.ticks.Add(0.8f);
            this.ticks.Add(0.7f);
            this.ticks.Add(0.6f);
            this.ticks.Add(0.5f);
            this.ticks.Add(0.4f);
            this.ticks.Add(0.3f);
            this.ticks.Add(0.2f);
            this.ticks.Add(0.1f);
            this.phase = 0;

            runes = new List<Runes>()
            {
                Runes.Water,
                Runes.Fire,
                Runes.Air,
                Runes.Earth,
                Runes.Speed,
                Runes.Mind,
                Runes.Dark,
                Runes.Light,
                Runes.Entropy,
                Runes.Shock,
            };
            uber_Misc.ShuffleList<Runes>(ref runes);  // mix the order around

            // The returned ids are stored so the periodic methods and teleport callbacks can
            // trigger these effects later.
            shock_cloud_particle = screen_source.RegisterPEMParticle("particles/enemy_xml/gas_cloud");
            rock_charge_particle = screen_source.RegisterPEMParticle("particles/xml/solar_charge_charge");
            teleport_particle = screen_source.RegisterPEMParticle("particles/enemies/metalboss/cinematic_teleport_charge");
            teleport_sound = screen_source.RegisterSEMSoundEffect("sfx/spells/teleport_shoot");
            teleport_charge = screen_source.RegisterSEMSoundEffect("sfx/spells/meditate_shoot");
        }

        /// <summary>
        /// Places the boss at the room's camera center, converted to sim units, as a static,
        /// inactive body so it stays put until FightStart makes it dynamic.
        /// </summary>
        public override void InitialSpawn(Room room)
        {
            boss = new Enemy_FinalBoss(screen_source, -1);
            boss.LoadContent();
            boss.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);
            boss.body.BodyType = BodyType.Static;
            boss.active = ActiveState.Inactive;
            boss.FinalizeSetup();
            screen_source.objects.Add(boss);
            room.enemies.Add(boss);
            // Links the boss back to this handler before the base spawn logic runs.
            boss.handler = this;
            base.InitialSpawn(room);
        }
        public override void FightStart(RunersTime time, Object data)
        {
            // This flag is cleared before the null check, so it is turned off even when the boss
            // has no body.
            RoomController.MyPlayer().activateNorlanorFlustersCheck = false;

            // Without a boss body the fight does not start and no rune is picked.
            if (boss == null || boss.body == null)
                return;

            base.FightStart(time, data);
            boss.body.BodyType = BodyType.Dynamic;

            // First rune pick. current_rune is still none here, so NextRune skips its cleanup
            // switch.
            NextRune();
        }

        /// <summary>
        /// Odd phases 1, 3, 5, 7 and 9 drop a healthpack at a random point in the room. Every phase
        /// change, odd or even, moves on to the next rune.
        /// </summary>
        protected override void PhaseChangeCallback(int next_phase)
        {
            if (next_phase % 2 == 1)
            {
                // emmit a healthpack
                Healthpack hp12 = new Healthpack(screen_source, -1);
                hp12.CreatePhysicalObject(screen_source.current_room.RandomPointInRoom(1f));
                screen_source.objects.Add(hp12);
            }
            NextRune();
        }

        /// <summary>
        /// Works in two steps. The outgoing rune's case leaves a hazard, penalty or spell in the
        /// room rather than removing it, so leftovers pile up as the fight goes on. Then the front
        /// of the queue becomes current_rune and its loadout is set on the boss.
        /// </summary>
        private void NextRune()
        {
            if (this.current_rune != Runes.none) // if there is an old rune, then clean it up
            {
                switch (this.current_rune)
                {
                    case Runes.Water:
                        // Water's leftover lowers the player's movement damping by 5 and speed
                        // multiplier by 0.5; Destroy adds both back.
                        RoomController.MyPlayer().body.LinearMovementDamping -= 5f;
                        RoomController.MyPlayer().base_move_speed_multiplier -= 0.5f;
                        water_effect_applied = true;
                        break;
                    case Runes.Fire:
                        // Fire leaves a large firepit at a random room point. Destroy later finds
                        // it by type among the room's buff placers.
                        Hazard_Firepit_Large fp21 = new Hazard_Firepit_Large(screen_source, screen_source.current_room.RandomPointInRoom(2f), -1, null);
                        fp21.LoadContent();
                        fp21.FinalizeSetup();
                        screen_source.objects.Add(fp21);
                        break;
                    case Runes.Air:
                        Vector2 loc22 = screen_source.current_room.RandomPointInRoom(1f);
                        // Air leaves a cloud placer of Int32.MaxValue duration and moves the
                        // vacuum placer to the same spot. It stays there because
                        // air_effect_applied now stops PeriodicAir.
                        Spell_NacreoussClouds_Buff_Placer cb2 = new Spell_NacreoussClouds_Buff_Placer(boss.bm.spells[boss.spell_Air_NacreousClouds].spell, loc22, -1, null);
                        screen_source.objects.Add(cb2);
                        cb2.duration = Int32.MaxValue;
                        vacumm_placer.body.Position = loc22;
                        air_effect_applied = true;
                        break;
                    case Runes.Shock:
                        // Shock leaves a fixed cloud point, and the spell instance is kept so
                        // PeriodicShock can fire it every second.
                        shock_cloud_position = screen_source.current_room.RandomPointInRoom(2f);
                        shock_effect_applied = true;
                        shock_spell = new Spell_Floor10Powerbolt(boss, true, -1);
                        screen_source.objects.Add(shock_spell);
                        break;
                    case Runes.Earth:
                        spell_quake = new Spell_Quake(boss, true, -1);
                        screen_source.objects.Add(spell_quake);
                        earth_effect_applied = true;
                        // The rock gets 1000000 hp with its bar and combat text hidden, so it is
                        // effectively not worn down. PeriodicEarth only watches whether its hp
                        // changes.
                        earth_rock = new Destructible_CaveRock16(screen_source, screen_source.current_room.RandomPointInRoom(3f), -1);
                        earth_rock.LoadContent();
                        earth_rock.FinalizeSetup();
                        earth_rock.SetBaseHP(1000000f);
                        earth_rock.show_combat_text = false;
                        earth_rock.hp_bar_enabled = false;
                        screen_source.objects.Add(earth_rock);
                        break;
                    case Runes.Speed:
                        // Speed leaves a permanent 20-point increase to the boss's base move
                        // speed.
                        boss.base_move_speed += 20f;
                        break;
                    case Runes.Mind:
                        mind_effect_applied = true;
                        mind_cursor_offset = uber_Misc.RandomPointOnCircle(100f);
                        break;
                    case Runes.Dark:
                        // Dark builds the curse list once here; from now on PeriodicDark reapplies
                        // it every 0.3 seconds.
                        curse_list = new List<Buff>() { new Spell_FinalBoss_Curse() };
                        dark_effect_applied = true;
                        break;
                    case Runes.Light:
                        // Light's pillars are killed instead of left behind, and the boss fires
                        // its light sphere spell as the rune ends.
                        pillars.ForEach(bp => bp.Die());
                        pillars.Clear();
                        boss.bm.ShootSpellOverride(boss.bm.GetCurrentBehavior(), boss.spell_Light_LightSphere);
                        break;
                    case Runes.Entropy:
                        // Entropy leaves a grudge destructible with 1000000 hp and no bar or
                        // combat text at a random point. Destroy kills it.
                        grudge = new Spell_TheGrudge_Destructible(new Spell_TheGrudge(boss, true, -1), screen_source.current_room.RandomPointInRoom(4f), -1);
                        grudge.SetBaseHP(1000000f);
                        grudge.hp_bar_enabled = false;
                        grudge.show_combat_text = false;
                        screen_source.objects.Add(grudge);
                        break;
                }
            }

            // setup the new rune
            current_rune = runes[0];
            // Removing the front entry advances the queue. Its ten entries cover FightStart plus
            // nine phase changes.
            runes.RemoveAt(0);

            switch (current_rune)
            {
                case Runes.Water:
                    boss.LoadWaterRune();
                    break;
                case Runes.Fire:
                    boss.LoadFireRune();
                    // Kept so PeriodicFire can shoot the laser directly. The as cast leaves it
                    // null if the stored spell is of another type.
                    magma_lazer = boss.bm.spells[boss.spell_Fire_MagmaLazer].spell as Spell_FinalBoss_MagmaLazer;
                    break;
                case Runes.Air:
                    boss.LoadAirRune();
                    // The vacuum placer starts at the boss's position and is moved along with the
                    // boss by PeriodicAir.
                    vacumm_placer = new Spell_FinalBoss_Vacuum_Buff_Placer(boss.bm.spells[boss.spell_Air_Vacuum].spell, boss.body.Position, -1, null);
                    screen_source.objects.Add(vacumm_placer);
                    break;
                case Runes.Shock:
                    boss.LoadShockRune();
                    break;
                case Runes.Earth:
                    boss.LoadEarthRune();
                    break;
                case Runes.Speed:
                    boss.LoadSpeedRune();
                    break;
                case Runes.Mind:
                    boss.LoadMindRune();
                    break;
                case Runes.Dark:
                    boss.LoadDarkRune();
                    break;
                case Runes.Light:
                    boss.LoadLightRune();
                    // Light adds three reactive pillars at random points, each lasting
                    // Int32.MaxValue. They are tracked in pillars so the next rune change can kill
                    // them.
                    ractive_pillar = new Spell_ReactivePillar(boss, true, -1);
                    screen_source.objects.Add(ractive_pillar);
                    pillars = new List<Spell_ReactivePillar_Buff_Placer>();
                    for (Int32 i = 0; i < 3; i++)
                    {
                        Spell_ReactivePillar_Buff_Placer bp = new Spell_ReactivePillar_Buff_Placer(ractive_pillar, screen_source.current_room.RandomPointInRoom(3f), -1, null);
                        bp.FinalizeSetup();
                        bp.duration = Int32.MaxValue;
                        screen_source.objects.Add(bp);
                        pillars.Add(bp);
                    }
                    break;
                case Runes.Entropy:
                    boss.LoadEntropyRune();
                    break;
            }

            boss.SetupSpells();
        }

        /// <summary>
        /// Sets current_rune to none first so PeriodicFire stops. Then kills enemies, leftovers and
        /// bullets, undoes the Water penalty and turns off the periodic flags. Finally it rolls the
        /// secret unlock and picks the ending by difficulty.
        /// </summary>
        public override void Destroy(Boolean secret_unlocked = false)
        {
            current_rune = Runes.none;

            screen_source.current_room.enemies.ForEach(e => e.Die());

            if (earth_rock != null)
                earth_rock.Die();
            if (grudge != null)
                grudge.Die();

            // purge all bullets in room
            screen_source.GetAllBulletsInRoom().ForEach(b => b.Die(true));
            // Only undone if Water's penalty was applied and the player body still exists.
            // Clearing the flag keeps a second call from adding the values again.
            if (water_effect_applied && RoomController.MyPlayer().body != null)
            {
                RoomController.MyPlayer().body.LinearMovementDamping += 5f;
                RoomController.MyPlayer().base_move_speed_multiplier += 0.5f;
                water_effect_applied = false;
            }
            shock_effect_applied = false;
            mind_effect_applied = false;
            dark_effect_applied = false;
            earth_effect_applied = false;
            // Leftover placers are found by type in the room rather than through the fields. This
            // also catches the cloud placer, which NextRune never stores.
            screen_source.current_room.GetAllObjects(UpdatableType.Buffplacer).FindAll(bp => bp is Spell_NacreoussClouds_Buff_Placer || bp is Spell_FinalBoss_Vacuum_Buff_Placer).ForEach(bp => (bp as BuffPlacer).Die());
            screen_source.current_room.GetAllObjects(UpdatableType.Buffplacer).FindAll(bp => bp is Spell_ReactivePillar_Buff_Placer).ForEach(bp => (bp as BuffPlacer).Die());
            // Every destructible in the room dies here, including the earth rock and grudge
            // already killed above.
            screen_source.current_room.GetAllObjects(UpdatableType.Destructible).ForEach(d => (d as Destructible).Die());
            screen_source.current_room.GetAllObjects(UpdatableType.Buffplacer).FindAll(d => d is Hazard_Firepit_Large).ForEach(bp => (bp as BuffPlacer).Die());

            // Achievement system
            AchievementLibrary.AchieveAchievement(MasterAchievementList.ElementalMan);
            // Index 30 is this boss's unlockable; the roll happens only while it is still locked.
            if (BossUnlockableLibrary.boss_unlockables[30].progress == Progress.Locked)
            {
                // With luck 2, odds is 40, and the unlock needs Globals.RandomInt(40) to return 0.
                // Higher luck makes odds smaller.
                Int32 odds = 42 - RoomController.MyPlayer().GetLuck();
                if (Globals.RandomInt(odds) == 0)
                {
                    is_secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[30].progress = Progress.Unlocked;
                    this.CheckSecretAchievements();
                }
            }

            // This handles the win unlocks for story mode.
            Globals.UnlockDifficulties(Globals.difficulty_level);

            // Below difficulty 3 the fight goes on into the real ending and base.Destroy is not
            // called on this path. From 3 up, the base handler finishes with the secret flag.
            if (Globals.difficulty_level < 3)
            {
                // The Real Ending!
                Enemy_FinalBoss_Dummy final_dummy = new Enemy_FinalBoss_Dummy(screen_source, -1);
                // The dummy appears at the boss's last position with a fifth of its hp and no xp,
                // and is linked back to this handler.
                final_dummy.ReadyGo(this.last_boss_position);
                final_dummy.current_hp /= 5f;
                final_dummy.handler = this;
                final_dummy.xp = 0f;

                Rune final_rune = new Rune(screen_source, -1);
                final_rune.LoadContent();
                final_rune.SetType(Runes.Master);
                final_rune.CreatePhysicalObject(this.last_boss_position);
                // The master rune becomes dynamic with damping 3. A force of 300 in a random
                // direction between 0 and 2π then pushes it off the boss spot before damping
                // settles it.
                final_rune.body.IsStatic = false;
                final_rune.body.LinearDamping = 3f;
                final_rune.body.ApplyForce(uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat(MathHelper.TwoPi)) * 300f);
                screen_source.objects.Add(final_rune);

                // A check to see if there are any stats that should be applied toward total scores
                Globals.GameWinStatsScores(RoomController.MyPlayer());
            }
            else
            {
                base.Destroy(is_secret_unlocked);
            }
        }

        /// <summary>
        /// Public entry point to the closing sequence.
        /// </summary>
        public void DummyDestroy()
        {
            this.EndGame();
        }

        /// <summary>
        /// Deactivates the handler and locks the player, then schedules callbacks at 1.5 and 3
        /// seconds. PlayerVanish adds 2.5 seconds more, so the win popup opens 5.5 seconds after
        /// EndGame.
        /// </summary>
        private void EndGame()
        {
            this.active = false;
            RoomController.MyPlayer().Lock();
            Script.CallIn(this.screen_source, 1.5f, this.StartTeleport);
            Script.CallIn(this.screen_source, 3f, this.PlayerVanish);
        }

        private void StartTeleport(RunersTime time, Object data)
        {
            // Charge particle and sound play on the player for the teleport lead-up.
            TimedEmitter.Emit(this.screen_source, this.teleport_particle, 3f, RoomController.MyPlayer(), 1f);
            screen_source.PlaySEMSoundEffect(RoomController.MyPlayer().body.Position, this.teleport_charge, 0.25f, 1);
        }

        /// <summary>
        /// Removes the player through CleanBody and remove_me. The popup timer is scheduled even
        /// when no player is found.
        /// </summary>
        private void PlayerVanish(RunersTime time, Object data)
        {
            Player player = RoomController.MyPlayer();
            if (player != null)
            {
                screen_source.PlaySEMSoundEffect(player.body.Position, this.teleport_sound, 0.1f, 1);
                screen_source.TriggerPEMParticle(this.teleport_particle, player.MyPositionInPixels);
                player.CleanBody();
                player.remove_me = true;
            }
            Script.CallIn(this.screen_source, 2.5f, this.PopupEndGame);
        }

        private void PopupEndGame(RunersTime time, Object data)
        {
            PopUpGameWinScreen winscreen = new PopUpGameWinScreen();
            winscreen.OnAccept += this.GameOver;
            screen_source.ScreenManager.AddScreen(winscreen);
        }

        /// <summary>
        /// Runs when the win popup is accepted: stops the song and loads the background, main menu
        /// and credits screens.
        /// </summary>
        public void GameOver(object sender, EventArgs e)
        {
            screen_source.ScreenManager.SongStop();
            LoadingScreen.Load(screen_source.ScreenManager, false, new GameScreen[]
			{
				new BackgroundScreen(),
				new MainMenuScreen(true),
				new CreditsScreen()
			});
        }

        #region PeriodicEffects

        /// <summary>
        /// Every 1.4 seconds while Fire is current, fires the magma laser between random spots on
        /// two opposite walls.
        /// </summary>
        private void PeriodicFire()
        {
            if (this.current_rune != Runes.Fire || !uber_Misc.has_time_expired(1.4f, this.last_magma_lazer_time, screen_source.time))
                return;

            this.last_magma_lazer_time = screen_source.time.gameTime;
            Int32 shoot_direction = Globals.RandomInt(4);
            Vector2 pointA = screen_source.current_room.RandomSpotOnWall(shoot_direction, 0.3f);
            // For example, direction 3 gives (3 + 2) % 4 = 1, and direction 0 gives 2.
            Vector2 pointB = screen_source.current_room.RandomSpotOnWall((shoot_direction + 2) % 4, 0.3f);  // rotate the random number by 2 to get the opposite wall,
            this.magma_lazer.Shoot(pointA, pointB);
        }
        /// <summary>
        /// Moves the vacuum placer with the boss only until Air ends. The null checks cover a
        /// placer or boss body that is already gone.
        /// </summary>
        private void PeriodicAir()
        {
            if (!air_effect_applied && vacumm_placer != null && vacumm_placer.body != null && this.boss.body != null)
            {
                vacumm_placer.body.Position = boss.body.Position;
            }
        }
        private void PeriodicDark()
        {
            // Reapplies the curse every 0.3 seconds for the rest of the fight once Dark has ended.
            if (dark_effect_applied && uber_Misc.has_time_expired(0.3f, last_curse_time, screen_source.time))
            {
                last_curse_time = screen_source.time.gameTime;
                uber_Misc.ApplyRoomBuffs(RoomController.MyPlayer(), curse_list);
            }
        }
        /// <summary>
        /// Triggers the cloud particle on every Update and, once per second, shoots a bolt from the
        /// cloud to a random spot on any wall.
        /// </summary>
        private void PeriodicShock()
        {
            if (shock_effect_applied)
            {
                screen_source.TriggerPEMParticle(shock_cloud_particle, ConvertUnits.ToDisplayUnits(this.shock_cloud_position));
                if (uber_Misc.has_time_expired(1.0f, last_shock_time, screen_source.time))
                {
                    last_shock_time = screen_source.time.gameTime;
                    shock_spell.Shoot(shock_cloud_position, screen_source.current_room.RandomSpotOnWall(-1, 0f));
                }
            }
        }
        /// <summary>
        /// While the rock's hp matches the last check, a charge particle shows on it each Update.
        /// Every 8 seconds a quake fires if the hp still matches, and then the current hp becomes
        /// the new baseline. Since last_rock_hp starts at 0, the first check only records the
        /// rock's hp unless that hp is 0.
        /// </summary>
        private void PeriodicEarth()
        {
            if (this.earth_effect_applied)
            {
                if (earth_rock.current_hp == last_rock_hp)
                    screen_source.TriggerPEMParticle(this.rock_charge_particle, earth_rock.MyPositionInPixels);

                if (uber_Misc.has_time_expired(8.0f, last_quake_time, screen_source.time))
                {
                    last_quake_time = screen_source.time.gameTime;
                    if (earth_rock.current_hp == last_rock_hp)
                        spell_quake.Shoot();
                    last_rock_hp = earth_rock.current_hp;
                }
            }
        }
        /// <summary>
        /// Draws a decoy cursor in its own SpriteBatch Begin and End using the camera's transform.
        /// The mouse's screen position is converted to display units and shifted by
        /// mind_cursor_offset.
        /// </summary>
        private void PeriodicMind()
        {
            if (mind_effect_applied)
            {
                this.screen_source.ScreenManager.SpriteBatch.Begin(
                    SpriteSortMode.Deferred,
                    null,
                    null,
                    null,
                    null,
                    null,
                    Resolution.getTransformationMatrix(this.screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(
                    screen_source.ScreenManager._input._cursorSprite.Texture,
                    this.screen_source.Camera.ConvertScreenToDisplayUnits(new Vector2(
                        this.screen_source.ScreenManager._input.MousePosition.X,
                        this.screen_source.ScreenManager._input.MousePosition.Y)) + this.mind_cursor_offset,
                    Color.White);
                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        #endregion

        #endregion

        #region Core

        /// <summary>
        /// PeriodicMind runs here, not in Update, because it draws. Running it after base.Draw
        /// places the decoy cursor after the handler's own drawing.
        /// </summary>
        public override void Draw()
        {
            base.Draw();
            this.PeriodicMind();
        }

        /// <summary>
        /// Runs the non-drawing periodic effects each frame, then records the boss's position for
        /// Destroy.
        /// </summary>
        public override void Update(RunersTime time)
        {
            this.PeriodicFire();
            this.PeriodicAir();
            this.PeriodicDark();
            this.PeriodicShock();
            this.PeriodicEarth();
            if (boss != null && boss.body != null)
                this.last_boss_position = boss.BodyOrLastPosition;
        }

        #endregion
    }
}
