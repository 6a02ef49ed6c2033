/*
 * Runs the tier-2 earth boss fight around an Enemy_EarthBoss2_Voidling. InitialSpawn places the
 * voidling static and inactive at the room's camera center. FightStart makes it dynamic, and phase
 * changes switch its behavior manager to the phase 2 or phase 3 behavior. Destroy kills the room's
 * enemies, grants the achievement and may unlock a secret.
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
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    class Enemy_EarthBoss2_Handler : BossHandler
    {
        Enemy_EarthBoss2_Voidling voidling;

        public Enemy_EarthBoss2_Handler(PhysicsGameScreen screen_source)
            : base(screen_source)
        {
            Enemy_EarthBoss2_SpellData.LoadSpellData();

            rune_affiliation = Enums.Runes.Earth;
            tier = 2;
            // Base health 800 is scaled through Enemy.ApplyLifeScaling and stored as both maximum
            // and current health.
            boss_max_health = Enemy.ApplyLifeScaling(800);
            boss_health = boss_max_health;

            handler_title = GameText.BeastiaryLibraryEarthBoss2Name;
            handler_subtitle = GameText.BeastiaryLibraryEarthBoss2Title;

            ticks.Add(11f / 16f);
            ticks.Add(6f / 16f);

            phase = 0;
        }

        public override void InitialSpawn(Room room)
        {
            // The voidling is frozen (static body, Inactive state) at the camera center converted
            // to simulation units. It is registered both as a screen object and as a room enemy
            // before base.InitialSpawn runs.
            voidling = new Enemy_EarthBoss2_Voidling(screen_source, -1);
            voidling.LoadContent();
            voidling.body.Position = ConvertUnits.ToSimUnits(room.camera_center_position);
            voidling.body.BodyType = BodyType.Static;
            voidling.active = Enums.ActiveState.Inactive;
            voidling.FinalizeSetup();
            screen_source.objects.Add(voidling);
            room.enemies.Add(voidling);

            base.InitialSpawn(room);
        }

        public override void FightStart(RunersTime time, object data)
        {
            // Does nothing if the voidling or its body is gone; otherwise the base fight starts
            // and the body becomes dynamic.
            if (voidling != null && voidling.body != null)
            {
                base.FightStart(time, data);
                voidling.body.BodyType = BodyType.Dynamic;
            }
        }

        protected override void PhaseChangeCallback(int next_phase)
        {
            // Phase changes only swap the active behavior: behavior_1_Phase2 for phase 2 and
            // behavior_2_Phase3 for phase 3. Any other phase leaves the behavior unchanged.
            if (next_phase == 2)
            {
                voidling.bm.SetBehavior(voidling.behavior_1_Phase2);
            }
            if (next_phase == 3)
            {
                voidling.bm.SetBehavior(voidling.behavior_2_Phase3);
            }
        }

        public override void Destroy(bool secret_unlocked = false)
        {
            foreach (Enemy enemy in screen_source.current_room.enemies)
            {
                enemy.Die(null);
            }
            AchievementLibrary.AchieveAchievement(Enums.MasterAchievementList.Voidlingphobia);
            // The secret roll uses unlockable 13 and runs only while it is locked; it succeeds
            // only when Globals.RandomInt(42 - luck) returns 0.
            if (BossUnlockableLibrary.boss_unlockables[13].progress == Progress.Locked)
            {
                int secret = 42 - RoomController.MyPlayer().GetLuck();

                if (Globals.RandomInt(secret) == 0)
                {
                    secret_unlocked = true;
                    BossUnlockableLibrary.boss_unlockables[13].progress = Progress.Unlocked;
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
    }
}
