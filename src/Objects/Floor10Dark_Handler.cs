/*
 * Runs a darkened event room. The constructor places an inactive event pickup, spawns six kinds of
 * dark enemies and saves the Krypton ambient color. InitialSpawn activates the enemies, locks the
 * room and sets the ambient light to black. MidJudge reports success once the room's enemy list is
 * empty. TriggerSuccess detaches the handler and restores the saved color, so the color has to be
 * captured before InitialSpawn darkens the scene.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Buffs;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    public class Floor10Dark_Handler : EventRoomHandler
    {
        /// <summary>
        /// Sound handle registered in the constructor and played by InitialSpawn.
        /// </summary>
        int trigger_sound = -1;

        /// <summary>
        /// Ambient color read before the room goes dark and restored by TriggerSuccess.
        /// </summary>
        Color original_ambient_color;

        public Floor10Dark_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomFloor10DarkName;
            event_description = GameText.EventRoomFloor10DarkDescription;
            event_icon = DataLoader.rune_dark;

            // The pickup starts inactive, at the room's center or a random spot.
            Generic_Event_Pickup gep = new Generic_Event_Pickup(this, -1);
            gep.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0f));
            gep.active = Utilities.Enums.ActiveState.Inactive;
            screen_source.objects.Add(gep);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");


            EnemiesList(room);

            original_ambient_color = screen_source.ScreenManager.Krypton.AmbientColor;
        }

        /// <summary>
        /// Each enemy in the room is drawn and gets a mass of 100000, so collisions barely push it.
        /// </summary>
        public override void EnterRoom()
        {
            List<Updatable> children = screen_source.current_room.GetAllObjects(Utilities.UpdatableType.Enemy);
            children.ForEach(u =>
                {
                    u.ActivateDraw();
                    u.body.Mass = 100000f;
                });
        }
        
        public override void InitialSpawn(Room room)
        {
            // Records in activateNorlanorFlustersCheck whether the player entered at full health.
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true; //Activate Norlanor Flusters Check 
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }

          
            active = true;
            // Enemies are activated and their stats recalculated before the room locks.
            List<Updatable> children = screen_source.current_room.GetAllObjects(Utilities.UpdatableType.Enemy);
            children.ForEach(u =>
                {
                    u.Activate();
                    (u as Enemy).RecalculateStats();
                });

            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 0);

            // Sets the ambient color for Krypton
            screen_source.ScreenManager.Krypton.AmbientColor = new Color(0, 0, 0);
        }

        public override void TriggerSuccess()
        {
            // Clears the room's event handler and the active flag before restoring the light.
            afflicted_room.event_handler = null;
            active = false;

            // Resets the ambient color for krypton
            screen_source.ScreenManager.Krypton.AmbientColor = original_ambient_color;
            base.TriggerSuccess();
        }
        
        /// <summary>
        /// True only when no enemies remain in the afflicted room.
        /// </summary>
        public override bool MidJudge()
        {
            if (afflicted_room.enemies.Count == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Fills the inherited spawns list with six entries, each an enemy type with a float and an
        /// integer, then spawns them in the room.
        /// </summary>
        private void EnemiesList(Room room)
        {
            spawns = new List<Floor10EnemySpawn>();
            spawns.Add(new Floor10EnemySpawn(Utilities.Enums.MasterEnemyList.NoviceDarkMage, 4f, 4));
            spawns.Add(new Floor10EnemySpawn(Utilities.Enums.MasterEnemyList.JourneymanDarkMage, 4f, 2));
            spawns.Add(new Floor10EnemySpawn(Utilities.Enums.MasterEnemyList.MasterDarkMage, 4f, 1));
            spawns.Add(new Floor10EnemySpawn(Utilities.Enums.MasterEnemyList.ShroudedNinja, 3f, 2));
            spawns.Add(new Floor10EnemySpawn(Utilities.Enums.MasterEnemyList.DarkSpirit, 2f, 2));
            spawns.Add(new Floor10EnemySpawn(Utilities.Enums.MasterEnemyList.DarkCrawler, 1f, 2));
            SpawnEnemies(room);
        }
    }
}
