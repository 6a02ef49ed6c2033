/*
 * Runs the tier-2 air boss fight around an Enemy_Stormlord. InitialSpawn places the stormlord
 * static and inactive at the room's camera center. FightStart unfreezes it and adds a pair of
 * stormnados plus an ice cloud. Each later phase adds another pair of stormnados and widens the
 * stormlord's spells, with a lightning cloud as well in phase 2. Destroy clears the room, grants
 * the achievement and may unlock a secret.
 */
using System;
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
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    class Enemy_AirBoss2_Handler : BossHandler
    {
        Enemy_Stormlord stormlord;

        /// <summary>
        /// SpawnNados overwrites both fields on every call, so they always refer to the most
        /// recently spawned pair only.
        /// </summary>
        public Enemy_Stormnado nado1;
        public Enemy_Stormnado nado2;

        public Enemy_AirBoss2_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_AirBoss2_SpellData.LoadSpellData();

            rune_affiliation = Enums.Runes.Air;
            tier = 2;
            // Base health 800 is scaled through Enemy.ApplyLifeScaling and stored as both maximum
            // and current health.
            boss_max_health = Enemy.ApplyLifeScaling(800);
            boss_health = boss_max_health;

            handler_title = GameText.BeastiaryLibraryAirBoss2Name;
            handler_subtitle = GameText.BeastiaryLibraryAirBoss2Title;

            ticks.Add(11f / 16f);
            ticks.Add(6f / 16f);

            phase = 0;
        }

        public override void InitialSpawn(Room room)
        {
            // The stormlord is frozen in place (static body, Inactive state) until FightStart. It
            // receives this handler before being added to the screen's objects and the room's
            // enemies.
            stormlord = new Enemy_Stormlord(screen_source, -1);
            stormlord.LoadContent();
            stormlord.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);
            stormlord.body.BodyType = BodyType.Static;
            stormlord.active = Enums.ActiveState.Inactive;
            stormlord.FinalizeSetup();
            stormlord.handler = this;
            screen_source.objects.Add(stormlord);
            room.enemies.Add(stormlord);

            base.InitialSpawn(room);
        }

        public override void FightStart(RunersTime time, object data)
        {
            // Does nothing if the stormlord or its body is gone. Otherwise it starts the base
            // fight, makes the body dynamic, spawns the first two stormnados and places an ice
            // cloud at the stormlord's position.
            if (stormlord != null && stormlord.body != null)
            {
                base.FightStart(time, data);
                stormlord.body.BodyType = BodyType.Dynamic;
                this.SpawnNados();
                Enemy_IceCloud ice_cloud = new Enemy_IceCloud(screen_source, -1);
                ice_cloud.ReadyGo(stormlord.body.Position);
            }
        }

        protected override void PhaseChangeCallback(int next_phase)
        {
            // Phase 2 adds a lightning cloud at the stormlord, two more stormnados, and
            // spell_DummyHugeVac and spell_PinSplash to its behaviors; phase 3 adds two more
            // stormnados and spell_FlickerStorm.
            if (next_phase == 2)
            {
                Enemy_LightningCloud lightning_cloud = new Enemy_LightningCloud(screen_source, -1);
                lightning_cloud.ReadyGo(stormlord.body.Position);
                SpawnNados();
                stormlord.AddSpellToBehaviors(stormlord.spell_DummyHugeVac);
                stormlord.AddSpellToBehaviors(stormlord.spell_PinSplash);
            }
            if (next_phase == 3)
            {
                SpawnNados();
                stormlord.AddSpellToBehaviors(stormlord.spell_FlickerStorm);
            }
        }

        /// <summary>
        /// Kills every room enemy and grants the achievement. The secret roll uses unlockable 12
        /// and runs only while it is locked; it succeeds only when Globals.RandomInt(42 - luck)
        /// returns 0, so luck 2 gives RandomInt(40).
        /// </summary>
        public override void Destroy(bool secret_unlocked = false)
        {
            foreach (Enemy enemy in screen_source.current_room.enemies)
            {
                enemy.Die(null);
            }
            AchievementLibrary.AchieveAchievement(Enums.MasterAchievementList.StormChaser);
            if (BossUnlockableLibrary.boss_unlockables[12].progress == Progress.Locked)
            {
                int secret = 42 - RoomController.MyPlayer().GetLuck();

                if (Globals.RandomInt(secret) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[12].progress = Progress.Unlocked;
                    this.CheckSecretAchievements();
                }
            }
            base.Destroy(secret_unlocked);
        }

        public override void Update(RunersTime time)
        {
            if (phase == 1)
            {

            }
            else if (phase == 2)
            {

            }
            else if (phase == 3)
            {

            }
        }

        /// <summary>
        /// Adds two stormnados, each given a different extra spell. Each nado looks up its own
        /// behavior index and spell.
        /// </summary>
        private void SpawnNados()
        {
            nado1 = new Enemy_Stormnado(screen_source, -1);
            nado1.ReadyGo(screen_source.current_room.RandomPointInRoom(1));
            nado1.bm.behaviors[nado1.behavior_Wander].can_shoot_spells.Add(nado1.spell_PressureBlast);
            nado2 = new Enemy_Stormnado(screen_source, -1);
            nado2.ReadyGo(screen_source.current_room.RandomPointInRoom(1));
            nado2.bm.behaviors[nado2.behavior_Wander].can_shoot_spells.Add(nado2.spell_SandSpraySwirl);
        }
    }
}
