/*
 * Runs a memory event in which a shuffled sequence of sparkles is flashed to the player, who must
 * then touch them in the same order. InitialSpawn locks the room, takes away player control,
 * spawns the sparkles and plays the sequence through a timed Script. The same Script restores the
 * camera and controls. Each touch reports back through PickupTouched, which advances, succeeds or
 * fails the event. MidJudge always returns false, so the event ends only through PickupTouched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects
{
    public class Memory_Handler : EventRoomHandler
    {
        private int trigger_sound = -1;
        /// <summary>
        /// Set once InitialSpawn has run. After that, EnterRoom no longer unlocks the room.
        /// </summary>
        private bool activated;
        private float original_camera_zoom;
        private List<Memory_Sparkles> sparkles;
        /// <summary>
        /// Shuffled sparkle indices, giving the sequence the player must reproduce.
        /// </summary>
        private List<int> order;
        /// <summary>
        /// Index into order of the next sparkle the player has to touch. It also counts correct
        /// touches for the on-screen display.
        /// </summary>
        private int numberToHit;
        private float xp_per_node;

        public Memory_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomMemoryName;
            event_description = GameText.EventRoomMemoryDescription;
            event_icon = DataLoader.event_memory_pickup;

            //Remove all other enemies

            List<Updatable> all_enemies = room.GetAllObjects(new UpdatableType[] { UpdatableType.Enemy });
            // Existing enemies and destructibles are flagged for removal and their bodies cleaned,
            // which leaves the room empty for the puzzle.
            all_enemies.ForEach(u =>
            {
                u.remove_me = true;
                u.CleanBody();
            });

            List<Updatable> all_destructibles = room.GetAllObjects(new UpdatableType[] { UpdatableType.Destructible });
            all_destructibles.ForEach(u =>
            {
                u.remove_me = true;
                u.CleanBody();
            });

            //Create the event pickup at the center of the room
            Generic_Event_Pickup pickup = new Generic_Event_Pickup(this, -1);
            pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0));
            pickup.active = ActiveState.Active;
            screen_source.objects.Add(pickup);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");
        }

        /// <summary>
        /// Called whenever the player enter room.
        /// </summary>
        public override void EnterRoom()
        {
            if (!activated)
                screen_source.current_room.Unlock(true);
        }

        /// <summary>
        /// Event Room is about to have a successful trigger.
        /// Use this to configure the room to its active state.
        /// </summary>
        /// <param name="room"></param>
        public override void InitialSpawn(Room room)
        {
            screen_source.current_room.Lock();
            active = true;

            RoomController.MyPlayer().disable_controls = true;

            // Sparkle count is 6, or 7 above difficulty level 1, plus half the current level
            // rounded down. For example, difficulty 2 at level 5 gives 7 + 2 = 9.
            int total_sparkles = 6;

            if (Globals.difficulty_level > 1)
            {
                total_sparkles = 7;
            }

            total_sparkles += Globals.current_level / 2;

            // The event's XP is split evenly across the sparkles and paid one share per correct
            // touch.
            this.xp_per_node = GetXPToAward() / total_sparkles;

            sparkles = new List<Memory_Sparkles>();
            order = new List<int>();

            for (int i = 0; i < total_sparkles; i++)
            {
                Memory_Sparkles spark = new Memory_Sparkles(screen_source, this, -1);
                // Each sparkle is created at the bottom centre, then moved to a random point at
                // least 3 units from the player.
                spark.CreatePhysicalObject(new Vector2(afflicted_room.RoomCenter.X, afflicted_room.RoomWallBottom - 1.5f));
                spark.active = ActiveState.Active;
                spark.body.Position = afflicted_room.RandomPointInRoomAwayFrom(1f, RoomController.MyPlayer().body.Position, 3f);
                sparkles.Add(spark);
                screen_source.objects.Add(spark);

                order.Add(i);
            }

            // order starts as 0..n-1 and is shuffled here, before the Script below reads it.
            ShuffeList();

            activated = true;

            // The camera is fixed slightly below the room centre and zoomed out while the sequence
            // plays. The original zoom is saved for the restore step.
            screen_source.Camera.SetPosition(afflicted_room.camera_center_position + new Vector2(0, 50), true, 0.1f);
            screen_source.Camera.SetAnchor(afflicted_room.camera_center_position + new Vector2(0, 50));
            screen_source.camera_tracking = false;
            original_camera_zoom = screen_source.Camera.Zoom;
            screen_source.Camera.SetZoom(0.85f, 1.5f);

            Script tell_order = new Script();

            ScriptFunction switch_to_red = new ScriptFunction((RunersTime timer, object data) =>
                {
                    sparkles[(int)data].SwitchColorRed();
                });

            ScriptFunction switch_to_white = new ScriptFunction((RunersTime timer, object data) =>
                {
                    sparkles[(int)data].SwitchColorWhite();
                });

            ScriptFunction activate_camera_tracking = new ScriptFunction((RunersTime timer, object data) =>
                {
                    screen_source.camera_tracking = true;
                    screen_source.Camera.SetZoom(original_camera_zoom, 1);
                });

            ScriptFunction give_control_to_player = new ScriptFunction((RunersTime timer, object data) =>
                {
                    RoomController.MyPlayer().disable_controls = false;
                    screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 0);
                });

            // Each sparkle turns red at its offset and back to white one second later. The next
            // sparkle's red lands at that same moment. With 6 sparkles, reds fire at 2 to 7 s and
            // whites at 3 to 8 s. After two more seconds, at 10 s, tracking, zoom and controls
            // return.
            float offset = 2;
            foreach (int i in order)
            {
                tell_order.AddFunction(switch_to_red, offset, i);
                offset += 1f;
                tell_order.AddFunction(switch_to_white, offset, i);
            }
            offset += 1f;
            offset += 1f;
            tell_order.AddFunction(activate_camera_tracking, offset);
            tell_order.AddFunction(give_control_to_player, offset);
            
            screen_source.objects.Add(tell_order);

        }

        public void PickupTouched(int id)
        {
            // Checks the touched sparkle's id against the one expected next. Any wrong touch fails
            // the whole event at once.
            if (sparkles[order[numberToHit]].unique_instance_id == id)   //Correct pickup touched
            {
                RoomController.MyPlayer().AwardSelfXP((int)xp_per_node);
                // The sparkle is left red so the player can see it was already hit.
                sparkles[order[numberToHit]].SwitchColorRed();              //Make it clear you've already hit this pickup
                numberToHit++;
                // When the final sparkle in the sequence is touched, the event succeeds.
                if (numberToHit >= sparkles.Count())
                    TriggerSuccess();
            }
            else
            {
                TriggerFailure();
            }
        }
        //Fisher-Yates shuffle of the order list
        public void ShuffeList()
        {
            // Fisher-Yates shuffle: walking n down from the end, each slot is swapped with a
            // random slot from 0 to n.
            Random myRandom = new Random();

            int n = order.Count;
            while (n > 1)
            {
                n--;
                int k = myRandom.Next(n + 1);
                int temp = order[k];
                order[k] = order[n];
                order[n] = temp;
            }

        }

        /// <summary>
        /// Called when the event has succeeded!  Clean up and give a prize.
        /// </summary>
        public override void TriggerSuccess()
        {
            afflicted_room.event_handler = null;
            active = false;

            // Sparkles are removed on both success and failure, so none stay in the room after the
            // event.
            foreach (Memory_Sparkles spark in sparkles)
            {
                spark.CleanBody();
                spark.remove_me = true;
            }

            screen_source.current_room.Unlock(false);
            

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

            // A failed memory attempt clears the player's flawless_attempt flag.
            RoomController.MyPlayer().flawless_attempt = false;

            foreach (Memory_Sparkles spark in sparkles)
            {
                spark.CleanBody();
                spark.remove_me = true;
            }

            screen_source.current_room.Unlock(false);

            base.TriggerFailure();
        }

        /// <summary>
        /// Update the event.
        /// </summary>
        /// <param name="time"></param>
        public override void Update(RunersTime time)
        {
            base.Update(time);
        }


        /// <summary>
        /// Success/Failure judgement outside clear room.
        /// </summary>
        /// <returns>Truw if successful, False if not successful.</returns>
        public override bool MidJudge()
        {
            // Always false. Success and failure come only from PickupTouched.
            return false;
        }

        public override void DrawUI()
        {
            if (active)
            {
                // Shows progress as correct touches over total sparkles, for example 3/9, at a
                // fixed screen position while the event is active.
                uber_Misc.DrawTextFast(screen_source.ScreenManager.SpriteBatch, screen_source.ScreenManager.Fonts.StringText,
                    numberToHit.ToString() + "/" + sparkles.Count(), new Vector2(680, 110), HAlign.Left, Color.White);
            }
        }
    }
}
