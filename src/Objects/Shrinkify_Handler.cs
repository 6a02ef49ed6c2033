/*
 * Runs a shrink event: the player is shrunk and buffed, and must kill the enemies already in the
 * room. EnterRoom shows those enemies and makes them immovable. InitialSpawn wakes them, shares
 * the event XP out among them, locks the room, flashes the screen and shrinks the player.
 * TriggerSuccess undoes the shrink and the zoom. MidJudge reports success once the room has no
 * enemies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects
{
    public class Shrinkify_Handler : EventRoomHandler
    {
        private int trigger_sound = -1;

        private float original_camera_zoom;

        public Shrinkify_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomShrinkifyName;
            event_description = GameText.EventRoomShrinkifyDescription;
            event_icon = DataLoader.event_shrinkify_pickup;

            //Create the event pickup at the center of the room
            Generic_Event_Pickup pickup = new Generic_Event_Pickup(this, -1);
            pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0));
            // The pickup starts inactive, unlike the other event pickups, which are created
            // active.
            pickup.active = ActiveState.Inactive;
            screen_source.objects.Add(pickup);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");
        }

        /// <summary>
        /// Called whenever the player enter room.
        /// </summary>
        public override void EnterRoom()
        {
            // Enemies are kept visible but draw-only, and given a large mass so they cannot be
            // pushed before the event starts.
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(new UpdatableType[] { UpdatableType.Enemy });
            enemies.ForEach(u =>
                {
                    u.ActivateDraw();//Make sure they're visible
                    u.body.Mass = 100000f; //Make them immovable
                });

            screen_source.current_room.Unlock(true);
        }

        /// <summary>
        /// Event Room is about to have a successful trigger.
        /// Use this to configure the room to its active state.
        /// </summary>
        /// <param name="room"></param>
        public override void InitialSpawn(Room room)
        {
            active = true;

            List<Updatable> enemies = screen_source.current_room.GetAllObjects(new UpdatableType[] { UpdatableType.Enemy });
            // Enemies are woken and their stats recalculated when the event begins.
            enemies.ForEach(u =>
            {
                u.Activate();
                (u as Enemy).RecalculateStats();
            });

            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 60);

            ScriptFunction flash = new ScriptFunction((RunersTime time, object data) =>
            {
                screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 30, DataLoader.UI_white_pixel, ((Color)data).ApplyAlpha(20), 0);
            });

            Script flash_script = new Script();
            // Three quick tinted fades play at 0, 0.1 and 0.2 seconds, in blue, red and blue.
            flash_script.AddFunction(flash, 0, Color.Blue);
            flash_script.AddFunction(flash, 0.1f, Color.Red);
            flash_script.AddFunction(flash, 0.2f, Color.Blue);
            screen_source.objects.Add(flash_script);

            ScriptFunction shrink_player = new ScriptFunction((RunersTime time, object data) =>
            {
                // Body size is divided by 1.5 and the sprite scaled to 0.7 after a 0.1 second
                // delay. TriggerSuccess multiplies by 1.5 and scales back to 1 to undo this.
                RoomController.MyPlayer().body_size /= 1.5f;
                RoomController.MyPlayer().PlayerResetBody();
                RoomController.MyPlayer().RecalculateStats();
                RoomController.MyPlayer().utm.SetScaleAll(0.7f);
            });
            Script.CallIn(screen_source, 0.1f, shrink_player, null);

            // The current zoom is saved so TriggerSuccess can restore it after zooming in to 2.8.
            original_camera_zoom = afflicted_room.screen_source.Camera.Zoom;
            afflicted_room.screen_source.Camera.SetZoom(2.8f, 1.0f);

            Shrinkify_Buff buff = new Shrinkify_Buff(RoomController.MyPlayer());
            uber_Misc.ApplyBuffSimple(RoomController.MyPlayer(), buff);

            foreach (Enemy e in screen_source.current_room.enemies)
            {
                // The event XP is shared evenly and rounded onto each enemy. For example, 100 XP
                // over 8 enemies adds a rounded 12.5 to each. With no enemies the loop body never
                // runs, so nothing is divided.
                e.xp += uber_Misc.Round(GetXPToAward()/screen_source.current_room.enemies.Count);
            }
        }


        /// <summary>
        /// Called when the event has succeeded!  Clean up and give a prize.
        /// </summary>
        public override void TriggerSuccess()
        {
            // Buffs with unique_object_id 345 are stripped from the player before the body size is
            // restored.
            RoomController.MyPlayer().buffs.RemoveAll(b => b.unique_object_id == 345);

            afflicted_room.event_handler = null;
            active = false;

            afflicted_room.screen_source.Camera.SetZoom(original_camera_zoom, 1);
            RoomController.MyPlayer().body_size *= 1.5f;
            RoomController.MyPlayer().PlayerResetBody();
            RoomController.MyPlayer().RecalculateStats();
            RoomController.MyPlayer().utm.SetScaleAll(1f);

            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));

            base.TriggerSuccess();
        }


        /// <summary>
        /// Success/Failure judgement outside clear room.
        /// </summary>
        /// <returns>Truw if successful, False if not successful.</returns>
        public override bool MidJudge() 
        {
            //Check whether player has killed all enemies
            if (afflicted_room.enemies.Count == 0)
            {
                // The event counts as complete once the room has no enemies left.
                return true;
            }
            return false;
        }
    }
}
