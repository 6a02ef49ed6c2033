/*
 * Runs the spawning pits room event. On construction it clears the room's enemies and
 * destructibles, places the event pickup and five static rocks, and sets up a 60 second time bar.
 * InitialSpawn then locks the room, lets the rocks move and places five pits; each pit keeps
 * spawning one enemy type on its own interval. A pit and a rock destroy each other on contact, and
 * MidJudge reports true once every rock's body is gone, or calls TriggerFailure once time runs
 * out. Success and failure both remove the event's rocks and pits, but only success also kills the
 * room's enemies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Runers.ScreenSystem;
using Runers.Utilities;
using ProjectMercury;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Objects.Spells;
using static Runers.Utilities.Enums;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.DebugViews;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    /// <summary>
    /// Shared state is the rock list: SpawnFrozenRocks fills it, UnfreezeRocks changes it and
    /// MidJudge counts it, so SpawnFrozenRocks must run first, which the constructor ensures.
    /// </summary>
    public class Spawning_Pits_Handler : EventRoomHandler
    {
        /// <summary>
        /// Handle returned by RegisterSEMSoundEffect in the constructor; -1 until then.
        /// </summary>
        private int trigger_sound = -1;
        /// <summary>
        /// Event length in seconds. It sets time_allowed, and through that the time bar's full
        /// value, and it is also the limit MidJudge checks against start_time.
        /// </summary>
        private float TIME = 60;
        private float xp_per_bullet = 0;

        /// <summary>
        /// The rocks made by SpawnFrozenRocks. A rock whose body is null counts as destroyed, which
        /// is the test in both UnfreezeRocks and MidJudge.
        /// </summary>
        private List<Spawning_Pits_Destructable> destructables;
        /// <summary>
        /// Enemy types that get a whole pack rejected in SpawnPits; it must be filled before
        /// SpawnPits runs.
        /// </summary>
        private List<MasterEnemyList> excludedEnemies;

        public Spawning_Pits_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomSpawningPitsName;
            event_description = GameText.EventRoomSpawningPitsDescription;
            event_icon = DataLoader.event_spawning_pits_pickup;
            // Every existing enemy and destructible is flagged for removal and has its body
            // disposed right away, so only event objects remain in the room.
            List<Updatable> enemies = room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach((Updatable u) => { u.remove_me = true; u.body.Dispose(); });
            List<Updatable> destructibles = room.GetAllObjects(UpdatableType.Destructible);
            destructibles.ForEach((Updatable u) => { u.remove_me = true; u.body.Dispose(); });

            // The event pickup goes to the room's centre or a random spot, is set Active and is
            // added to the screen's objects, the same three steps used for the pits and rocks.
            Generic_Event_Pickup pickup = new Generic_Event_Pickup(this, -1);
            pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot());
            pickup.active = ActiveState.Active;
            screen_source.objects.Add(pickup);

            time_allowed = TIME;

            // The boss health bar doubles as a timer: both its maximum and its current value are
            // the allowed seconds, 60.
            mode = BossHandlerMode.Timebar;
            bar_color = Color.DodgerBlue;
            boss_max_health = time_allowed;
            boss_health = boss_max_health;

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            // The exclusion list is built here because the SpawnPits loops read it, and SpawnPits
            // only runs later from InitialSpawn.
            excludedEnemies = GetExclusionEnemies();
            // Rocks are placed now but stay static until InitialSpawn calls UnfreezeRocks.
            SpawnFrozenRocks(room);
        }

        /// <summary>
        /// Entering the room unlocks it; the room is locked only when InitialSpawn starts the
        /// event.
        /// </summary>
        public override void EnterRoom()
        {
            screen_source.current_room.Unlock(true);
        }

        /// <summary>
        /// Builds a new list on each call. A pack holding even one of these types is rejected as a
        /// whole, not just that type.
        /// </summary>
        public List<MasterEnemyList> GetExclusionEnemies()
        {
            return new List<MasterEnemyList>() { 
                MasterEnemyList.RatNest, 
                MasterEnemyList.HellPortal, 
                MasterEnemyList.DarkSpirit, 
                MasterEnemyList.MysticStatue, 
                MasterEnemyList.PoweredShrine, 
                MasterEnemyList.Hermit, 
                MasterEnemyList.BigSkeleton, 
                MasterEnemyList.FirebornVoidling, 
                MasterEnemyList.Bombadier, 
                MasterEnemyList.ShrineOfDestiny, 
                MasterEnemyList.GreaterDarkSpirit, 
                MasterEnemyList.YggdrasilBranch, 
                MasterEnemyList.ImpPrime, 
                MasterEnemyList.ZombieUnderlord
            };
        }
        
        /// <summary>
        /// Picks five enemy types with spawn intervals, then places one pit for each. Each loop
        /// redraws a random pack until it is non-empty and free of excluded types. Because the loop
        /// condition is checked on the last pack drawn, the type that is kept always comes from the
        /// accepted pack. An enemy of that type is created with SpawnSpecificEnemy only so its
        /// base_hp can choose the interval, in steps around estimatedTime.
        /// </summary>
        public void SpawnPits()
        {
            int estimatedTime = 10; //how long the pits should take, approximately

            MasterEnemyList enemyA = MasterEnemyList.Rat;
            MasterEnemyList enemyB = MasterEnemyList.Rat;
            MasterEnemyList enemyC = MasterEnemyList.Rat;
            MasterEnemyList enemyD = MasterEnemyList.Rat;
            MasterEnemyList enemyE = MasterEnemyList.Rat;

            // Defaults that remain only when no HP tier is applied, which happens when pits A, B
            // or C pick a miniboss.
            TimeSpan timeA = TimeSpan.FromSeconds(5);
            TimeSpan timeB = TimeSpan.FromSeconds(6);
            TimeSpan timeC = TimeSpan.FromSeconds(4);
            TimeSpan timeD = TimeSpan.FromSeconds(5);
            TimeSpan timeE = TimeSpan.FromSeconds(7);

            //ok lets do this. We're going to pick a random group of enemies
            //make sure there isnt some that we don't want,
            //pick a random enemy, make it have a CR depending on HP 
            //and have it make the pit.
            EnemyPack enemyPack;
            // Pit A trace: base_hp 8 gives 10 - 3 = 7 seconds, 15 gives 10, 25 gives 12 and 40
            // gives 14; a miniboss keeps the 5 second default.
            do
            {
                enemyPack = EnemyPackLibrary.GetRandomEnemyPack(100, Globals.current_level);
                int count = enemyPack.enemies.Count();
                if (count >= 1)
                {
                    if (enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() < 1)
                    {
                        int index = Globals.RandomInt(count);
                        enemyA = enemyPack.enemies[index];
                        Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(enemyA, screen_source, -1);
                        if (!e.is_miniboss)
                        {
                            float hp = e.base_hp;
                            if (hp <= 10)
                                timeA = TimeSpan.FromSeconds(estimatedTime - 3);
                            else if (hp <= 20)
                                timeA = TimeSpan.FromSeconds(estimatedTime);
                            else if (hp <= 30)
                                timeA = TimeSpan.FromSeconds(estimatedTime + 2);
                            else
                                timeA = TimeSpan.FromSeconds(estimatedTime + 4);
                        }
                    }
                }
            } while (enemyPack.enemies.Count() < 1 || enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() >= 1);

            // Same draw as pit A, with tiers of 8, 10, 11 and 12 seconds and a 6 second default
            // for a miniboss.
            do
            {
                enemyPack = EnemyPackLibrary.GetRandomEnemyPack(100, Globals.current_level);
                int count = enemyPack.enemies.Count();
                if (count >= 1)
                {
                    if (enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() < 1)
                    {
                        int index = Globals.RandomInt(count);
                        enemyB = enemyPack.enemies[index];
                        Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(enemyB, screen_source, -1);
                        if (!e.is_miniboss)
                        {
                            float hp = e.base_hp;
                            if (hp <= 10)
                                timeB = TimeSpan.FromSeconds(estimatedTime - 2);
                            else if (hp <= 20)
                                timeB = TimeSpan.FromSeconds(estimatedTime);
                            else if (hp <= 30)
                                timeB = TimeSpan.FromSeconds(estimatedTime + 1);
                            else
                                timeB = TimeSpan.FromSeconds(estimatedTime + 2);
                        }
                    }
                }
            } while (enemyPack.enemies.Count() < 1 || enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() >= 1);

            // Same draw again; pit C's tiers are wider at 8, 10, 16 and 18 seconds, with a 4
            // second miniboss default.
            do
            {
                enemyPack = EnemyPackLibrary.GetRandomEnemyPack(100, Globals.current_level);
                int count = enemyPack.enemies.Count();
                if (count >= 1)
                {
                    if (enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() < 1)
                    {
                        int index = Globals.RandomInt(count);
                        enemyC = enemyPack.enemies[index];
                        Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(enemyC, screen_source, -1);
                        if (!e.is_miniboss)
                        {
                            float hp = e.base_hp;
                            if (hp <= 10)
                                timeC = TimeSpan.FromSeconds(estimatedTime - 2);
                            else if (hp <= 20)
                                timeC = TimeSpan.FromSeconds(estimatedTime);
                            else if (hp <= 30)
                                timeC = TimeSpan.FromSeconds(estimatedTime + 6);
                            else
                                timeC = TimeSpan.FromSeconds(estimatedTime + 8);
                        }
                    }
                }
            } while (enemyPack.enemies.Count() < 1 || enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() >= 1);

            // Pit D's tiers are 8, 10, 11 and 12 seconds. There is no miniboss check here and the
            // if/else chain covers every HP, so the 5 second default is always replaced.
            do
            {
                enemyPack = EnemyPackLibrary.GetRandomEnemyPack(100, Globals.current_level);
                int count = enemyPack.enemies.Count();
                if (count >= 1)
                {
                    if (enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() < 1)
                    {
                        int index = Globals.RandomInt(count);
                        enemyD = enemyPack.enemies[index];
                        Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(enemyD, screen_source, -1);
                        float hp = e.base_hp;
                        if (hp <= 10)
                            timeD = TimeSpan.FromSeconds(estimatedTime - 2);
                        else if (hp <= 20)
                            timeD = TimeSpan.FromSeconds(estimatedTime);
                        else if (hp <= 30)
                            timeD = TimeSpan.FromSeconds(estimatedTime + 1);
                        else
                            timeD = TimeSpan.FromSeconds(estimatedTime + 2);
                    }
                }
            } while (enemyPack.enemies.Count < 1 || enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() >= 1);

            // Pit E uses its own HP bands: up to 10 gives 7 seconds, up to 30 gives 10, up to 40
            // gives 12 and anything higher 13. Like D, it always overrides its default.
            do
            {
                enemyPack = EnemyPackLibrary.GetRandomEnemyPack(100, Globals.current_level);
                int count = enemyPack.enemies.Count();
                if (count >= 1)
                {
                    if (enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() < 1)
                    {
                        int index = Globals.RandomInt(count);
                        enemyE = enemyPack.enemies[index];
                        Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(enemyE, screen_source, -1);
                        float hp = e.base_hp;
                        if (hp <= 10)
                            timeE = TimeSpan.FromSeconds(estimatedTime - 3);
                        else if (hp <= 30)
                            timeE = TimeSpan.FromSeconds(estimatedTime);
                        else if (hp <= 40)
                            timeE = TimeSpan.FromSeconds(estimatedTime + 2);
                        else
                            timeE = TimeSpan.FromSeconds(estimatedTime + 3);
                    }
                }
            } while (enemyPack.enemies.Count < 1 || enemyPack.enemies.Where(x => excludedEnemies.Contains(x)).ToList().Count() >= 1);

            // Each pit is placed on its own at RandomPointInRoom(3), then set Active and added to
            // the screen's objects.
            var pitA = new Spawning_Pits_Pit(screen_source, this, -1, enemyA, timeA);
            pitA.CreatePhysicalObject(screen_source.current_room.RandomPointInRoom(3));
            pitA.active = ActiveState.Active;
            screen_source.objects.Add(pitA);

            var pitB = new Spawning_Pits_Pit(screen_source, this, -1, enemyB, timeB);
            pitB.CreatePhysicalObject(screen_source.current_room.RandomPointInRoom(3));
            pitB.active = ActiveState.Active;
            screen_source.objects.Add(pitB);

            var pitC = new Spawning_Pits_Pit(screen_source, this, -1, enemyC, timeC);
            pitC.CreatePhysicalObject(screen_source.current_room.RandomPointInRoom(3));
            pitC.active = ActiveState.Active;
            screen_source.objects.Add(pitC);


            var pitD = new Spawning_Pits_Pit(screen_source, this, -1, enemyD, timeD);
            pitD.CreatePhysicalObject(screen_source.current_room.RandomPointInRoom(3));
            pitD.active = ActiveState.Active;
            screen_source.objects.Add(pitD);

            var pitE = new Spawning_Pits_Pit(screen_source, this, -1, enemyE, timeE);
            pitE.CreatePhysicalObject(screen_source.current_room.RandomPointInRoom(3));
            pitE.active = ActiveState.Active;
            screen_source.objects.Add(pitE);
        }

        /// <summary>
        /// Creates five rocks and replaces any earlier destructables list with them. Each rock is
        /// placed with FindRandomPlace, passing the room's pickups. Rocks start static with fixed
        /// rotation so they stay where they are until UnfreezeRocks.
        /// </summary>
        public void SpawnFrozenRocks(Room room)
        {
            destructables = new List<Spawning_Pits_Destructable>();
            int numRocks = 5;
            for (int i = 0; i < numRocks; i++)
            {
                // Built at Vector2.Zero; the position is left to the FindRandomPlace call below.
                Spawning_Pits_Destructable rock = new Spawning_Pits_Destructable(screen_source, Vector2.Zero, -1);
                rock.body.IsStatic = true;
                rock.body.FixedRotation = true;
                room.FindRandomPlace(rock, room.GetAllObjects(UpdatableType.Pickup), 3, UpdatableType.Pickup);

                rock.ActivateDraw();
                rock.Activate();
                screen_source.objects.Add(rock);
                destructables.Add(rock);
            }
        }


        /// <summary>
        /// Makes each rock that still has a body dynamic so physics can move it, for example toward
        /// a pit. Rocks with a null body are skipped.
        /// </summary>
        public void UnfreezeRocks()
        {
            foreach (Spawning_Pits_Destructable d in destructables)
            {
                if (d.body != null)
                    d.body.IsStatic = false;
            }
        }

        /// <summary>
        /// Starts the event in a fixed order: lock the room, mark the handler active, free the
        /// rocks, and only then create the pits.
        /// </summary>
        public override void InitialSpawn(Room room)
        {
            screen_source.current_room.Lock();
            active = true;
            UnfreezeRocks();
            SpawnPits();
        }

        /// <summary>
        /// Kills only the event's own rocks and pits, plus every enemy in the room. Other
        /// destructibles and pickups returned by the query are left alone.
        /// </summary>
        public void CleanUpSuccess()
        {
            //clean up, removing all destructibles that we made.
            List<Updatable> destructibles = screen_source.current_room.GetAllObjects(UpdatableType.Destructible, UpdatableType.Enemy, UpdatableType.Pickup);
            foreach (Updatable u in destructibles)
            {
                if (u is Destructible)
                {
                    if (u is Spawning_Pits_Destructable)
                    {
                        (u as Spawning_Pits_Destructable).Die();
                    }
                }
                else if (u is Enemy)
                {
                    (u as Enemy).ForceDie();
                }
                else if (u is Pickup)
                {
                    if (u is Spawning_Pits_Pit)
                    {
                        (u as Spawning_Pits_Pit).Die();
                    }
                }
            }
        }

        /// <summary>
        /// Works like CleanUpSuccess but without the enemy query, so enemies the pits spawned stay
        /// alive after a failure.
        /// </summary>
        public void CleanUpFailure()
        {
            //clean up, removing all destructibles that we made.
            List<Updatable> destructibles = screen_source.current_room.GetAllObjects(UpdatableType.Destructible, UpdatableType.Pickup);
            foreach (Updatable u in destructibles)
            {
                if (u is Destructible)
                {
                    if (u is Spawning_Pits_Destructable)
                    {
                        (u as Spawning_Pits_Destructable).Die();
                    }
                }
                else if (u is Pickup)
                {
                    if (u is Spawning_Pits_Pit)
                    {
                        (u as Spawning_Pits_Pit).Die();
                    }
                }
            }
        }

        /// <summary>
        /// Detaches the handler from the room and clears active, then kills the event's objects and
        /// enemies. The room is unlocked only if the enemy query returns nothing, then the
        /// event-complete prize panel is shown and the base success handling runs last.
        /// </summary>
        public override void TriggerSuccess()
        {
            afflicted_room.event_handler = null;
            active = false;
            CleanUpSuccess();
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            if (enemies.Count <= 0)
                screen_source.current_room.Unlock(true);
            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));
            base.TriggerSuccess();
        }

        /// <summary>
        /// Same detach and conditional unlock as success, but with no prize panel. The base failure
        /// handling runs before CleanUpFailure, so the rocks and pits still exist at that point.
        /// </summary>
        public override void TriggerFailure()
        {
            afflicted_room.event_handler = null;
            active = false;
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            if (enemies.Count <= 0)
                screen_source.current_room.Unlock(true);
            base.TriggerFailure();

            CleanUpFailure();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

        }

        /// <summary>
        /// Once TIME seconds have passed since start_time, it calls TriggerFailure itself and
        /// returns false. Otherwise it returns true only when no rock in destructables has a body,
        /// for example 0 of 5 rocks left; with any rock remaining it returns false.
        /// </summary>
        public override bool MidJudge()
        {
            if (UberLibrary.uber_Misc.has_time_expired(TIME, start_time, screen_source.time))
            {
                TriggerFailure();
                return false;
            }

            if (destructables.Where(x => x.body != null).ToList().Count == 0)
            {
                return true;
            }
            return false;
        }
    }
}
