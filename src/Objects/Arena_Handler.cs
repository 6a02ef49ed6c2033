/*
 * Runs a timed arena event in which the player defeats champions one at a time. The constructor
 * empties the room of enemies and destructibles, places an active event pickup and sets up a blue
 * time bar of 120 seconds. Entering the room unlocks it. InitialSpawn locks the room, records the
 * start time and schedules LoadEnemies two seconds later. LoadEnemies builds five champions with
 * one to five mods each but releases only the first at the room centre; Update releases the next
 * one each time the current one is flagged for removal. MidJudge declares success once the queue
 * has emptied after spawning began, and failure once 120 seconds have passed.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using static Runers.Utilities.BossHandler;

namespace Runers.Objects
{
    public class Arena_Handler : EventRoomHandler
    {
        /// <summary>
        /// Length of the whole event in seconds. It seeds time_allowed and the bar's maximum, and
        /// MidJudge measures expiry against it.
        /// </summary>
        float TIME = 120f;

        /// <summary>
        /// Set in InitialSpawn to a fifth of the event XP, rounded. For example, 250 XP gives 50.
        /// </summary>
        float xp_per_enemy;

        /// <summary>
        /// Sound handle; it stays -1 until the constructor registers it.
        /// </summary>
        int trigger_sound = -1;

        /// <summary>
        /// Stamped in InitialSpawn, and MidJudge measures elapsed time from it.
        /// </summary>
        TimeSpan event_start_time = TimeSpan.Zero;

        /// <summary>
        /// Queue of pre-built champions. Index 0 is the one currently in play, and removing it
        /// exposes the next.
        /// </summary>
        List<Enemy> enemies;

        /// <summary>
        /// Counted in Update each time a champion leaves the queue, and shown by DrawUI as "n/5".
        /// </summary>
        int enemies_killed;

        int particle_enemy_place = -1;

        /// <summary>
        /// Stays false until LoadEnemies runs, so the empty queue during the two-second delay is
        /// not mistaken for a win.
        /// </summary>
        bool spawn_active = false;

        public Arena_Handler(Room room) : base (room)
        {
            event_name = GameText.EventRoomArenaName;
            event_description = GameText.EventRoomArenaDescription;
            event_icon = DataLoader.event_arena_pickup;

            //remove all enemies in the room

            List<Updatable> enemies = room.GetAllObjects(UpdatableType.Enemy);
            // The enemies are flagged for removal and their bodies cleaned, so the arena starts
            // with nothing but the event's own champions.
            enemies.ForEach((u) => {
                u.remove_me = true;
                u.CleanBody();
            } );
            List<Updatable> dests = room.GetAllObjects(UpdatableType.Destructible);
            dests.ForEach((u) => {
                u.remove_me = true;
                u.CleanBody();
            } );

            // The pickup sits at the room centre, or at a random spot, and is added to the
            // screen's object list already active.
            Generic_Event_Pickup pickup = new Generic_Event_Pickup(this, -1);
            pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot());
            pickup.active = ActiveState.Active;

            screen_source.objects.Add(pickup);

            //set up timebar boss mode

            time_allowed = TIME;

            // Timebar mode reuses the boss bar, with both maximum and current health set to the
            // 120 seconds.
            mode = BossHandlerMode.Timebar;
            bar_color = Color.DodgerBlue;
            boss_max_health = time_allowed;//time per challenge cycle that was generated
            boss_health = boss_max_health;//reduce this when accruing time in a challenge cycle

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            particle_enemy_place = screen_source.RegisterPEMParticle("particles/xml/stone_place");

            this.enemies = new List<Enemy>();
        }

        public override void EnterRoom()
        {
            screen_source.current_room.Unlock(true);
            return;
        }

        public override void InitialSpawn(Room room)
        {
            //lock the room
            screen_source.current_room.Lock();
            event_start_time = screen_source.time.gameTime;

            //play the orb fizzing sound
            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f);

            //how much to give per enemy
            xp_per_enemy = uber_Misc.Round(GetXPToAward() / 5f);

            //start event
            active = true;

            // Champions arrive two seconds after the lock. Until then spawn_active is false, so
            // MidJudge cannot report success.
            Script.CallIn(screen_source, 2f, LoadEnemies);
        }

        void LoadEnemies(RunersTime time, object data)
        {
            spawn_active = true;

            // All five champions are built now with mod counts 1 to 5. Only the first is
            // positioned, activated and registered with the screen and the room's enemy list; the
            // rest wait deactivated at the origin.
            enemies.Add(GetRandomEnemy(1));
            enemies.Add(GetRandomEnemy(2));
            enemies.Add(GetRandomEnemy(3));
            enemies.Add(GetRandomEnemy(4));
            enemies.Add(GetRandomEnemy(5));

            enemies[0].body.Position = screen_source.current_room.RoomCenter;
            enemies[0].Activate();
            screen_source.objects.Add(enemies[0]);
            screen_source.current_room.enemies.Add(enemies[0]);

            screen_source.TriggerPEMParticle(particle_enemy_place, enemies[0].MyPositionInPixels);
        }

        /// <summary>
        /// Picks a champion by repeatedly drawing enemy packs until one's difficulty per enemy is
        /// low enough. It then respawns whenever the result is not a valid champion or does not
        /// attack, and finally prepares the enemy inactive with the given mod count.
        /// </summary>
        Enemy GetRandomEnemy(int index)
        {
            Enemy e = null;
            do
            {
                float target = 10;
                float total = 100f;
                MasterEnemyList chosen_list = MasterEnemyList.NoviceAirMage;
                // Each pass first raises the threshold by one. For example, on the first pass the
                // threshold is 11: a pack with difficulty 60 over 5 enemies gives 12 and is
                // rejected. On the second pass the threshold is 12, so the same ratio stops the
                // loop.
                while (total > target)
                {
                    target += ((float)(1f));

                    EnemyPack pack = EnemyPackLibrary.GetRandomEnemyPack(50, Globals.current_level);

                    int total_am = 0;
                    for (int i = 0; i < pack.amounts.Count; i++)
                    {
                        total_am += pack.amounts[i];
                    }

                    // Difficulty per enemy, where total_am is the summed amounts of the pack.
                    total = (float)pack.difficulty / (float)total_am;

                    chosen_list = pack.enemies[Globals.RandomInt(pack.enemies.Count - 1)];
                }
                // The enemy type kept is the one drawn from the last accepted pack.
                e = EnemyPackLibrary.SpawnSpecificEnemy(chosen_list, screen_source, -1);
            } while (!e.IsValidChampion() || e.IsNotAttacking());

            e.is_champion = true;
            e.num_mods_override = index;
            // The champion is left deactivated and parked at the origin until it reaches the front
            // of the queue and is moved to the room centre.
            e.Deactivate();
            e.LoadContent();
            e.body.Position = Vector2.Zero;
            e.FinalizeSetup();
            return e;
        }

        public override void TriggerSuccess()
        {
            ChallengeLibrary.UnlockChallenge(MasterChallengeList.SurprisierAssault);

            // Detaching the handler and clearing active stops MidJudge's success branch from
            // firing again.
            afflicted_room.event_handler = null;
            active = false;

            screen_source.current_room.Unlock(false);

            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));

            base.TriggerSuccess();
        }

        public override void TriggerFailure()
        {
            afflicted_room.event_handler = null;
            active = false;

            // Enemies still present are killed with awarded_xp set and drop tables cleared first.
            // Only the branch with no enemies unlocks the room here.
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            if (enemies.Count > 0)
            {
                foreach (Enemy u in enemies)
                {
                    u.awarded_xp = true;
                    u.ClearDropTable();
                    u.ForceDie(null);
                }

                //clear out my enemy list
                foreach (Enemy e in this.enemies)
                {
                    // Queued champions that never entered play are cleaned out as well.
                    e.CleanBody();
                    e.remove_me = true;
                }
                this.enemies.Clear();
            }
            else
            {
                //force unlock the room anyway if they still lost
                screen_source.current_room.Unlock(true);
            }

            base.TriggerFailure();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // A champion flagged for removal at the head of the queue counts as a kill, and the
            // next one is brought to the room centre.
            if(spawn_active && enemies.Count > 0 && enemies[0].remove_me)
            {
                //enemy 1 is probably dead
                enemies_killed++;
                enemies.RemoveAt(0);

                if(enemies.Count > 0)
                {
                    enemies[0].body.Position = screen_source.current_room.RoomCenter;
                    enemies[0].Activate();
                    screen_source.objects.Add(enemies[0]);
                    screen_source.current_room.enemies.Add(enemies[0]);

                    screen_source.TriggerPEMParticle(particle_enemy_place, enemies[0].MyPositionInPixels);
                }
            }
        }

        public override bool MidJudge()
        {
            // All three conditions are needed: an empty queue alone also happens before
            // LoadEnemies has run.
            if(enemies.Count == 0 && spawn_active && active)
            {
                TriggerSuccess();
            }

            // Timeout is measured from event_start_time against TIME.
            if (uber_Misc.has_time_expired(TIME, event_start_time, screen_source.time))
            {
                TriggerFailure();
                return false;
            }

            return false;
        }

        public override void DrawUI()
        {
            if (active)
            {
                // Kill count drawn at a fixed pixel position against a hard-coded total of five.
                uber_Misc.DrawTextFast(screen_source.ScreenManager.SpriteBatch, screen_source.ScreenManager.Fonts.StringText, enemies_killed.ToString() + "/" + 5, new Vector2(680, 120), HAlign.Left, Color.White);
            }
        }
    }
}
