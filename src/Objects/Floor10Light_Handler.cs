/*
 * Runs an event room that is won by clearing its enemies. The constructor names the event, places
 * an inactive pickup at a spot from GetCenterOrRandomSpot, registers the trigger sound and spawns
 * a fixed enemy list. InitialSpawn starts the event: it sets a player flag from full health, adds
 * the light room buff, activates and recalculates every enemy, locks the room and plays the sound.
 * MidJudge reports success once the enemy list is empty; TriggerSuccess clears the room buffs and
 * detaches this handler.
 */
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.Objects.Buffs;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    public class Floor10Light_Handler:EventRoomHandler
    {
        /// <summary>
        /// Holds -1 until the constructor registers the sound.
        /// </summary>
        private int trigger_sound = -1;
        public Floor10Light_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomFloor10LightName;
            event_description = GameText.EventRoomFloor10LightDescription;
            event_icon = DataLoader.rune_light;
            Generic_Event_Pickup pickup_item = new Generic_Event_Pickup(this, -1);
            pickup_item.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0f));
            pickup_item.active = ActiveState.Inactive;
            screen_source.objects.Add(pickup_item);
            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");
            EnemiesList(room);
        }
        public override void EnterRoom()
        {
            List<Updatable> l=screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            l.ForEach(delegate(Updatable u)
            {
                u.ActivateDraw();
                // A mass of 100000 makes these bodies nearly immovable under collisions.
                u.body.Mass = 100000f;
            });
        }
        public override void InitialSpawn(Room room)
        {
            // The flag is true only when current health exactly equals maximum.
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }
            // The room buff goes in before the enemies' stats are recalculated below.
            Buffs.Floor10Light_Buff b = new Floor10Light_Buff();
            screen_source.current_room.room_buffs.Add(b);
            active = true;
            List<Updatable> l=screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            l.ForEach(delegate(Updatable u)
            {
                u.Activate();
                (u as Enemy).RecalculateStats();
            });
            screen_source.current_room.Lock();
            screen_source.PlaySEMSoundEffect(Microsoft.Xna.Framework.Vector2.Zero, trigger_sound, .1f, 0);
        }
        public override void TriggerSuccess()
        {
            // Clears every room buff, not just the one this handler added.
            screen_source.current_room.room_buffs.Clear();
            afflicted_room.event_handler = null;
            active = false;
            base.TriggerSuccess();
        }
        public override bool MidJudge()
        {
            if (afflicted_room.enemies.Count == 0)
            {
                return true;
            }
            return false;
        }
        void EnemiesList(Room room)
        {
            spawns=new List<EventRoomHandler.Floor10EnemySpawn>();
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.NoviceLightMage, 4, 4));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.JourneymanLightMage, 4, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.MasterLightMage, 4, 1));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.LightElemental, 3, 1));
            SpawnEnemies(room);
        }
    }
}
