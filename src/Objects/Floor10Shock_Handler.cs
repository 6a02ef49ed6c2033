/*
 * Event room where bolts of lightning cross the room while shock-themed enemies are fought. The
 * constructor places an inactive event pickup, registers the trigger sound, spawns the enemy list
 * and creates an ownerless bolt spell. InitialSpawn activates the enemies, locks the room and sets
 * active, after which Update fires a bolt between two walls every 0.3 seconds. MidJudge reports
 * true once the room has no enemies, and TriggerSuccess stops the bolts and detaches the handler
 * from the room.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using UberLibrary;
using static Runers.Utilities.Enums;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    public class Floor10Shock_Handler : EventRoomHandler
    {
        /// <summary>
        /// Game time of the last bolt. It starts at zero and is compared against lightning_cooldown
        /// in Update.
        /// </summary>
        System.TimeSpan last_lightning_time = System.TimeSpan.Zero;
        Spell_Floor10Powerbolt bolt;
        /// <summary>
        /// Seconds between bolts.
        /// </summary>
        float lightning_cooldown = .3f;

        int trigger_sound = -1;

        public Floor10Shock_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomFloor10ShockName;
            event_description = GameText.EventRoomFloor10ShockDescription;
            event_icon = DataLoader.rune_shock;
            Generic_Event_Pickup pickup = new Generic_Event_Pickup(this, -1);
            pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0f));
            // The pickup is added to the screen's objects but left inactive.
            pickup.active = ActiveState.Inactive;
            screen_source.objects.Add(pickup);
            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");
            EnemiesList(room);

            // Spell 457 is created without an owner and reused for every bolt in Update.
            bolt = Spell.CreateOwnerlessSpell(457, UpdatableType.Destructible, room.screen_source, -1) as Spell_Floor10Powerbolt;
        }

        public override void EnterRoom()
        {
            // Enemies are made drawable, and their mass is set to 100000 so that physics contacts
            // barely move them.
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(u =>
                {
                    u.ActivateDraw();
                    u.body.Mass = 100000f;
                });
        }

        public override void InitialSpawn(Room room)
        {
            
            // The flag is true only if the player's current HP exactly equals max HP when the room
            // spawns, and false otherwise.
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }
            active = true;
            
            // The cast assumes every object of type Enemy is an Enemy, and stats are recalculated
            // once it is activated.
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(u => 
                {
                    u.Activate();
                    (u as Enemy).RecalculateStats();
                });
            screen_source.current_room.Lock();
            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, .1f, 0);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            if(active)
            {
                // Fires at most once per lightning_cooldown, and the time is reset as soon as a
                // bolt is due.
                if (uber_Misc.has_time_expired(lightning_cooldown, last_lightning_time, time))
                {
                    last_lightning_time = time.gameTime;
                    // The bolt runs from a random spot on one wall to a random spot on the wall
                    // two indices further on. (wall+2)%4 pairs 0 with 2 and 1 with 3, so for
                    // example wall 3 leads to wall 1.
                    int wall = Globals.RandomInt(4);
                    Vector2 start = screen_source.current_room.RandomSpotOnWall(wall,.3f);
                    Vector2 end = screen_source.current_room.RandomSpotOnWall((wall+2)%4,.3f);
                    bolt.Shoot(start, end);
                }
                
            }
        }

        public override void TriggerSuccess()
        {
            // Rather than being dropped at once, the bolt is flagged for removal once it has no
            // bullets or owner.
            bolt.remove_if_no_bullets_or_owner = true;
            afflicted_room.event_handler = null;
            // Clearing active stops Update from firing more bolts. The handler is detached from
            // the room before base.TriggerSuccess runs.
            active = false;
            base.TriggerSuccess();
        }

        public override bool MidJudge()
        {
            // Success depends only on the afflicted room's enemy list being empty.
            if(afflicted_room.enemies.Count == 0)
            {
                return true;
            }
            return false;
        }

        void EnemiesList(Room room)
        {
            // Six spawn entries, each an enemy kind with a float and an int value, are built
            // before SpawnEnemies(room) is called.
            spawns = new List<Floor10EnemySpawn>();
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.NoviceShockMage, 4f, 4));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.JourneymanShockMage, 4f, 2));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.MasterShockMage, 4f, 1));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.ShockCrawler, 2f, 3));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.SparkElemental, 3f, 1));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.ShockKnight, 1f, 1));
            SpawnEnemies(room);
        }
    }

}
