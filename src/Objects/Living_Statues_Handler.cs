/*
 * Runs a timed room event in which a crowd of frozen, grayscale enemy statues comes to life two at
 * a time, and the player must destroy them all before the timer runs out. The constructor clears
 * the room and places the event pickup. The first EnterRoom spawns the statues. InitialSpawn then
 * locks the room, freezes every statue under a buff and wakes a first pair. Update prunes
 * destroyed statues and wakes another pair every 6 to 10 seconds, or sooner once no woken statue
 * remains. MidJudge reports failure when 60 seconds have passed and success when the statues list
 * holds no live body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects.Buffs;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    public class Living_Statues_Handler : EventRoomHandler
    {
        private int trigger_sound = -1;

        private bool entered;

        /// <summary>
        /// Event length in seconds. It sets the timebar's length in the constructor and is the
        /// limit MidJudge checks against start_time.
        /// </summary>
        private float TIME = 60;
        private float xp_per_bullet;

        private Living_Statues_Spell statueSpell;

        private List<Enemy> statues;

        /// <summary>
        /// Delay before the next pair of statues wakes, re-rolled as 6 to 10 whole seconds after
        /// each wake-up.
        /// </summary>
        private TimeSpan randomTime;

        /// <summary>
        /// Game time of the last wake-up. TimeSpan.Zero means none has happened yet, so Update
        /// wakes a pair on its first active tick.
        /// </summary>
        private TimeSpan lastFreezeTime;

        /// <summary>
        /// Enemy kinds that are never picked as statues; filled by SetBadEnemies and checked in
        /// MakeFrozenStatues.
        /// </summary>
        private List<MasterEnemyList> badEnemies;

        public Living_Statues_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomLivingStatuesName;
            event_description = GameText.EventRoomLivingStatuesDescription;
            event_icon = DataLoader.event_living_statues_pickup;

            //Remove all other enemies

            List<Updatable> all_enemies = room.GetAllObjects(new UpdatableType[] { UpdatableType.Enemy });
            // Every enemy already in the room is flagged for removal and its physics body
            // disposed, so only spawned statues take part.
            all_enemies.ForEach(u =>
                {
                    u.remove_me = true;
                    u.body.Dispose();
                });

            List<Updatable> all_destructibles = room.GetAllObjects(new UpdatableType[] { UpdatableType.Destructible });
            // Destructibles are cleared the same way as enemies.
            all_destructibles.ForEach(u =>
            {
                u.remove_me = true;
                u.body.Dispose();
            });

            //Create the event pickup
            Generic_Event_Pickup pickup = new Generic_Event_Pickup(this, -1);
            pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0));
            pickup.active = ActiveState.Active;
            screen_source.objects.Add(pickup);

            //Configure boss handler
            time_allowed = TIME;
            // In timebar mode the bar shows the time left, so both boss health values start at the
            // full 60 seconds.
            mode = BossHandlerMode.Timebar;
            bar_color = Color.DodgerBlue;
            boss_max_health = time_allowed;
            boss_health = boss_max_health;

            statueSpell = (Living_Statues_Spell)Spell.CreateOwnerlessSpell(426, UpdatableType.Enemy, room.screen_source, -1);
            randomTime = TimeSpan.FromSeconds(Globals.RandomIntBetween(6, 10));

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            SetBadEnemies();
        }

        public void SetBadEnemies()
        {
            badEnemies = new List<MasterEnemyList>();
            badEnemies.Add(MasterEnemyList.Burrower);
            badEnemies.Add(MasterEnemyList.BurrowerScout);
            badEnemies.Add(MasterEnemyList.RatNest);
            badEnemies.Add(MasterEnemyList.HellPortal);
            badEnemies.Add(MasterEnemyList.DarkSpirit);
            badEnemies.Add(MasterEnemyList.MysticStatue);
            badEnemies.Add(MasterEnemyList.PoweredShrine);
            badEnemies.Add(MasterEnemyList.Hermit);
            badEnemies.Add(MasterEnemyList.BigSkeleton);
            badEnemies.Add(MasterEnemyList.FirebornVoidling);
            badEnemies.Add(MasterEnemyList.Bombadier);
            badEnemies.Add(MasterEnemyList.ShrineOfDestiny);
            badEnemies.Add(MasterEnemyList.GreaterDarkSpirit);
            badEnemies.Add(MasterEnemyList.YggdrasilBranch);
            badEnemies.Add(MasterEnemyList.ImpPrime);
            badEnemies.Add(MasterEnemyList.ZombieUnderlord);
        }

        public override void EnterRoom()
        {
            // The room is unlocked on every entry, so the player can walk out until InitialSpawn
            // locks it.
            screen_source.current_room.Unlock(true);

            // The statues are created only on the first entry. Later entries re-apply the frozen
            // look to the same list.
            if (!entered)
            {
                MakeFrozenStatues();
                entered = true;
            }
            else
            {
                FreezeStatues();    
            }
        }

        public void FreezeStatues()
        {
            // The huge mass keeps the player from pushing the statues around while they are
            // frozen.
            foreach (Enemy s in statues)
            {
                s.ActivateDraw();
                s.frozen = true;
                s.draw_effect_technique = "Grayscale";
                s.body.Mass = 1000000;
            }
        }

        public void MakeFrozenStatues()
        {
            int enemyCount = 7;

            // Statue count grows with the level: levels 0 to 2 give 7, levels 3 to 6 give 9, and
            // level 7 and above give 11.
            if (Globals.current_level < 3)
            {
                enemyCount = 7;
            }
            else if (Globals.current_level < 7)
            {
                enemyCount = 9;
            }
            else
            {
                enemyCount = 11;
            }

            statues = new List<Enemy>();
            EnemyPack rndEnemyPack;

            int enemy;
            int b = 0;
            // Each pass of the outer loop adds exactly one statue. The inner do-while keeps
            // drawing random packs until one of them yields an acceptable enemy.
            while (b < enemyCount)
            {
                do
                {
                    rndEnemyPack = EnemyPackLibrary.GetRandomEnemyPack(100, Globals.current_level);
                    int c = rndEnemyPack.enemies.Count();

                    enemy = Globals.RandomInt(c);

                    // A draw is accepted only when the pack is non-empty, contains no RatNest at
                    // all, and the randomly chosen enemy is not in badEnemies. The loop's while
                    // clause is the negation of this condition, so it exits right after a spawn.
                    if (c >= 1 && rndEnemyPack.enemies.ToList().Where(x => x == MasterEnemyList.RatNest).ToList().Count < 1 && (!badEnemies.Contains(rndEnemyPack.enemies[enemy])))
                    {
                        Enemy enemy_temp = EnemyPackLibrary.SpawnSpecificEnemy(rndEnemyPack.enemies[enemy], this.screen_source, -1);
                        statues.Add(enemy_temp);
                        enemy_temp.frozen = true;
                        enemy_temp.draw_effect_technique = "Grayscale";
                        // Statues are spawned frozen and grayscale at a random point in the room.
                        // They carry no drops and no light, and are set draw-only and made heavy.
                        enemy_temp.ReadyGo(screen_source.current_room.RandomPointInRoom(2f));
                        enemy_temp.RemoveDrops();
                        if (enemy_temp.light != null)
                        {
                            enemy_temp.light.Deactivate();
                        }
                        enemy_temp.ActivateDraw();
                        enemy_temp.body.Mass = 1000000;
                    }
                }
                while (rndEnemyPack.enemies.Count() < 1 || (rndEnemyPack.enemies.ToList().Where(x => x == MasterEnemyList.RatNest).ToList().Count >= 1 || badEnemies.Contains(rndEnemyPack.enemies[enemy])));
                b++;
            }

        }

        /// <summary>
        /// Re-freezes every statue that still has a body under a fresh Living_Statues_Buff, then
        /// wakes either a neighbouring pair or, when two or fewer remain, all of them. It finally
        /// re-rolls the delay until the next wake-up.
        /// </summary>
        public void UnfreezeStatues()
        {
            if (statues != null)
            {

                // Statues whose body is null have been destroyed and are skipped.
                foreach (Enemy e in statues.ToList().Where(x => x.body != null).ToList())
                {
                    if (e != null)
                    {
                        Living_Statues_Buff b = new Living_Statues_Buff(e);
                        uber_Misc.ApplyBuffSimple(e, b);
                        e.ActivateDraw();
                        e.frozen = true;
                        e.draw_effect_technique = "Grayscale";
                        if (e.light != null)
                        {
                            e.light.Deactivate();
                        }
                        if (e.body != null)
                        {
                            e.body.Mass = 1000000;
                        }
                    }
                }

                int c = statues.ToList().Where(x => x.body != null).ToList().Count;
                // With more than two live statues, two adjacent entries wake. For example, with 5
                // live and a roll of 0, entries 0 and 1 wake. A roll of 3 wakes entries 3 and 2.
                if (c > 2)
                {
                    int enemyNum = Globals.RandomInt(c);
                    int newEnemyNum = 1;

                    if (enemyNum == 0)
                    {
                        newEnemyNum = enemyNum + 1;
                    }
                    else
                    {
                        newEnemyNum = enemyNum - 1;
                    }

                    // Waking clears the freeze buff, activates the enemy, recalculates its stats,
                    // and restores its light and normal drawing.
                    statues[enemyNum].ClearBuffs();
                    statues[enemyNum].Activate();
                    statues[enemyNum].RecalculateStats();
                    statues[enemyNum].frozen = false;
                    if (statues[enemyNum].light != null)
                    {
                        statues[enemyNum].light.Activate();
                    }
                    statues[enemyNum].draw_effect_technique = "";

                    statues[newEnemyNum].ClearBuffs();
                    statues[newEnemyNum].Activate();
                    statues[newEnemyNum].RecalculateStats();
                    statues[newEnemyNum].frozen = false;
                    if (statues[newEnemyNum].light != null)
                    {
                        statues[newEnemyNum].light.Activate();
                    }
                    statues[newEnemyNum].draw_effect_technique = "";
                }
                else
                {
                    // With one or two statues left, every one of them wakes at once.
                    foreach (Enemy e in statues.ToList().Where(x => x.body != null).ToList())
                    {
                        if (e != null)
                        {
                            e.ClearBuffs();
                            e.Activate();
                            e.RecalculateStats();
                            e.frozen = false;
                            if (e.light != null)
                            {
                                e.light.Activate();
                            }
                            e.draw_effect_technique = "";
                        }
                    }
                }
                randomTime = TimeSpan.FromSeconds(Globals.RandomIntBetween(6, 10));
            }
        }

        /// <summary>
        /// Event Room is about to have a successful trigger.
        /// Use this to configure the room to its active state.
        /// </summary>
        /// <param name="room"></param>
        public override void InitialSpawn(Room room)
        {
            // The room is locked first. Every statue is then buffed and frozen before
            // UnfreezeStatues wakes the opening pair.
            screen_source.current_room.Lock();
            active = true;
            ApplyBuff();
            UnfreezeStatues();
        }

        public void ApplyBuff()
        {
            // Freezes every statue under Living_Statues_Buff. Unlike UnfreezeStatues it does not
            // skip statues whose body is gone.
            foreach (Enemy e in statues)
            {
                Living_Statues_Buff b = new Living_Statues_Buff(e);
                uber_Misc.ApplyBuffSimple(e, b);
                e.ActivateDraw();
                e.frozen = true;
                e.draw_effect_technique = "Grayscale";
                if (e.light != null)
                {
                    e.light.Deactivate();
                }
                e.body.Mass = 1000000;
            }
            
        }

        /// <summary>
        /// Called when the event has succeeded!  Clean up and give a prize.
        /// </summary>
        public override void TriggerSuccess()
        {
            // Detaching the handler from the room and clearing active stops further event updates.
            afflicted_room.event_handler = null;
            active = false;

            screen_source.current_room.Unlock(true);

            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));

            base.TriggerSuccess();
        }

        /// <summary>
        /// Called when the event has failed.  Clean up objects and release resources.
        /// </summary>
        public override void TriggerFailure()
        {
            afflicted_room.event_handler = null;
            active = false;

            // The room is unlocked only when no statues remain. Otherwise every statue is woken
            // below and left to fight as a normal enemy.
            if (statues.Count < 1){
                screen_source.current_room.Unlock(true);
            }

            base.TriggerFailure();

            foreach (Enemy e in statues)
            {
                e.ClearBuffs();
                e.Activate();
                e.frozen = false;
                e.draw_effect_technique = "";
                if (e.light != null)
                {
                    e.light.Activate();
                }
                e.RecalculateStats();
            }
        }

        /// <summary>
        /// Update the event.
        /// </summary>
        /// <param name="time"></param>
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (active)
            {
                // Statues with no body are dropped here, so the indices UnfreezeStatues picks from
                // line up with live statues.
                statues = statues.ToList().Where(x => x.body != null).ToList();
                //Check to see if time to change enemies
                if (lastFreezeTime == TimeSpan.Zero || time.gameTime.Subtract(lastFreezeTime).TotalSeconds >= randomTime.TotalSeconds)
                {
                    // The same wake-up runs when the timer elapses and when no statue is Active.
                    // The second case happens once both woken statues are destroyed.
                    lastFreezeTime = time.gameTime;
                    UnfreezeStatues();
                }
                
                else if (statues.ToList().Where(x => x.active == ActiveState.Active).Count() == 0)
                {
                    lastFreezeTime = time.gameTime;
                    UnfreezeStatues();
                }

                // Statues left in the Draw state, which are the frozen ones, are updated here by
                // the handler.
                foreach (Enemy e in statues)
                {
                    if (e.active == ActiveState.Draw)
                    {
                        e.Update(time);
                    }
                }
            }
        }

        /// <summary>
        /// Success/Failure judgement outside clear room.
        /// </summary>
        /// <returns>Truw if successful, False if not successful.</returns>
        public override bool MidJudge()
        {   
            // Once 60 seconds have passed since start_time, the event fails before the kill check
            // is made.
            if (uber_Misc.has_time_expired(TIME, start_time, screen_source.time))
            {
                TriggerFailure();
                return false;
            }

            //Check whether player has killed all enemies
            if (statues.ToList().Where(x => x.body != null).ToList().Count == 0)
            {
                // Success once the list holds no statue with a live body.
                return true;
            }
            return false;
        }
    }
}
