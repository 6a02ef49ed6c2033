/*
 * Runs the first fire boss fight. The constructor sets tier 1 stats and health ticks at 60% and
 * 20%, InitialSpawn places a static, inactive boss at the room's camera center, and FightStart
 * makes it dynamic. Phase changes switch the boss's behavior. Destroy kills remaining enemies and
 * flame hazards, grants the achievement and rolls the boss's unlockable before handing off to the
 * base handler.
 */
using System;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    class Enemy_FireBoss1_Handler : BossHandler
    {
        Enemy_FireBoss1 boss = null;
        
        #region Methods

        public Enemy_FireBoss1_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_FireBoss1_SpellData.LoadSpellData();

            this.rune_affiliation = Runes.Fire;
            this.tier = 1;
            // The base life of 500 passes through Enemy.ApplyLifeScaling before it becomes both
            // max and current health.
            this.boss_max_health = Enemy.ApplyLifeScaling(500f);
            this.boss_health = boss_max_health;

            this.handler_title = GameText.BeastiaryLibraryFireBoss1Name;
            this.handler_subtitle = GameText.BeastiaryLibraryFireBoss1Title;

            this.ticks.Add(0.6f);
            this.ticks.Add(0.2f);
            this.phase = 0;
        }

        public override void InitialSpawn(Room room)
        {
            boss = new Enemy_FireBoss1(screen_source, -1);
            boss.LoadContent();
            boss.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);
            boss.body.BodyType = BodyType.Static;
            boss.active = ActiveState.Inactive;
            boss.FinalizeSetup();
            screen_source.objects.Add(boss);
            room.enemies.Add(boss);
            base.InitialSpawn(room);
        }
        public override void FightStart(RunersTime time, Object data)
        {
            // Without a boss body the base fight start is skipped.
            if (boss == null || boss.body == null)
                return;

            base.FightStart(time, data);
            boss.body.BodyType = BodyType.Dynamic;
        }
        /// <summary>
        /// Phase 2 raises the boss's original move speed by 20 and switches to wandering; phase 3
        /// switches to the maze drawing behavior. Other phase numbers change nothing. Each case
        /// also copies the phase number onto boss.phase.
        /// </summary>
        protected override void PhaseChangeCallback(int next_phase)
        {
            if (next_phase == 2)
            {
                boss.original_move_speed += 20f;
                boss.bm.SetBehavior(boss.behavior_Phase_2_Wander);
                boss.phase = 2;
            }
            if (next_phase == 3)
            {
                boss.bm.SetBehavior(boss.behavior_Maze1_Draw);
                boss.phase = 3;
            }
        }

        public override void Destroy(Boolean secret_unlocked = false)
        {
            screen_source.current_room.enemies.ForEach(e => e.Die());
            // Flame hazards are found by type among all screen objects and killed as buff placers.
            screen_source.objects.FindAll(o => o is Hazard_FireBoss1_Flame).ForEach(o => (o as BuffPlacer).Die());

            // Achievement system
            AchievementLibrary.AchieveAchievement(MasterAchievementList.MazeMaster);
            if (BossUnlockableLibrary.boss_unlockables[1].progress == Progress.Locked)
            {
                // Same roll as the final boss but on unlockable index 1: luck 2 gives odds 40, and
                // the unlock needs RandomInt(40) to return 0.
                Int32 odds = 42 - RoomController.MyPlayer().GetLuck();
                if (Globals.RandomInt(odds) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[1].progress = Progress.Unlocked;
                    this.CheckSecretAchievements();
                }
            }

            // The secret flag, possibly set by the roll, is passed on to base.Destroy.
            base.Destroy(secret_unlocked);
        }
        #endregion

        #region Core

        public override void Update(RunersTime time)
        {
            if (phase == 1)
                return;

            if (phase == 2)
                return;
        }

        #endregion
    }
}
