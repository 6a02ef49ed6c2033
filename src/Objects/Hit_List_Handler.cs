/*
 * Runs a room event in which one randomly chosen enemy is the marked target. Killing it awards a
 * share of the event XP and marks a new target, while any other change in the enemy count triggers
 * failure. InitialSpawn records the count, picks the first target and locks the room. Update
 * compares the live count with that snapshot each frame and keeps a particle on the target.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects;
using UberLibrary;

namespace Runers.Objects
{
    public class Hit_List_Handler : EventRoomHandler
    {
        private int trigger_sound = -1;

        private int s_fire;
        private Single s_fire_volume;

        private Enemy currentHitTarget;
        private int currentHitTargetParticle;

        /// <summary>
        /// Snapshot of the enemy count, used to tell a target kill from any other change.
        /// </summary>
        private int enemyCount;


        public Hit_List_Handler(Room room) : base(room)
        {
            event_name = "Hit List";
            event_description = "Enemies linked in a mysterious way. Kill all the enemies in order as marked with the ancient seal.";
            event_icon = DataLoader.event_hit_list_pickup;
            room_song_id = 14;
            room_song = screen_source.ScreenManager.Content.Load<Microsoft.Xna.Framework.Media.Song>(SongLibrary.songs[room_song_id].path);
            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            currentHitTargetParticle = screen_source.RegisterPEMParticle("particles/xml/lottery_buff");

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hot_feet_shoot");
            s_fire_volume = 0.1f;
        }

        public override void EnterRoom()
        {
            this.CreateEventIconImage(afflicted_room.RoomCenter);
            this.InitialSpawn(null);

            this.MoveEventIconImage();
        }

        public override void InitialSpawn(Room room)
        {
            active = true;

            int randomTargetSelection;


            // Reads screen_source.current_room, not the argument. The list is indexed without an
            // empty check, so at least one enemy must be present.
            int count = screen_source.current_room.GetAllObjects(UpdatableType.Enemy).Count;

            enemyCount = count;

            randomTargetSelection = Globals.RandomInt(count);

            currentHitTarget = (Enemy)screen_source.current_room.GetAllObjects(UpdatableType.Enemy)[randomTargetSelection];

            


            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 0);


            

        }

        public override void Update(Runers.Utilities.RunersTime time)
        {
            base.Update(time);

            if (active)
            {

                // Example with a snapshot of 5. If the target dies and the count drops to 4, then
                // 4 ≤ 4, the snapshot becomes 4 and a new target is picked. If another enemy dies
                // instead, or one spawns, the count differs from 5 and the event fails. While a
                // dead target is still listed, nothing happens.
                if ((currentHitTarget == null || currentHitTarget.dead) && screen_source.current_room.GetAllObjects(Runers.Utilities.UpdatableType.Enemy).Count <= enemyCount-1)
                {
                    int count = screen_source.current_room.GetAllObjects(UpdatableType.Enemy).Count;

                    enemyCount = count;

                    int randomTargetSelection = Globals.RandomInt(count);

                    var target = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);

                    if (target.Count > 0)
                    { currentHitTarget = (Enemy)target[randomTargetSelection]; }


                    // 20 XP with 4 enemies left awards 5. After the last kill the snapshot is 0,
                    // and Math.Max makes the divisor 1.
                    RoomController.MyPlayer().AwardSelfXP(uber_Misc.Round(GetXPToAward() / Math.Max(enemyCount, 1)));

                }
                else if (screen_source.current_room.GetAllObjects(Runers.Utilities.UpdatableType.Enemy).Count != enemyCount)
                {
                    this.TriggerFailure();
                    
                }
                    

            }

            // Runs even when inactive, re-triggering the marker each update while the target still
            // has a body.
            if (currentHitTarget != null)
            {
                if (currentHitTarget.body != null)
                { screen_source.TriggerPEMParticle(currentHitTargetParticle, currentHitTarget.MyPositionInPixels); }
            }
        }


        public override void TriggerSuccess()
        {
            afflicted_room.event_handler = null;
            active = false;

            screen_source.ScreenManager.AddScreen(new Runers.ScreenSystem.PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, this.event_name));

            base.TriggerSuccess();
        }

        public override void TriggerFailure()
        {
            screen_source.PlaySEMSoundEffect(Vector2.Zero, s_fire, s_fire_volume, 0);

            base.TriggerFailure();
        }

        public override bool MidJudge()
        {
            // Checks afflicted_room.enemies rather than the GetAllObjects list that Update uses.
            if (afflicted_room.enemies.Count == 0) { return true; }
            else { return false; }
        }
    }
}
