/*
 * Runs the escort event for a room. The constructor places an inactive Escort_Pickup at the room
 * centre, registers the sounds and loads the room song. The pickup's collision calls InitialSpawn,
 * which wakes the room's enemies, puts an Escort beside the player, locks the room and plays the
 * trigger sound. MidJudge then reports success once the room's enemy list is empty, and calls
 * TriggerFailure while the escort is null or dead. TriggerSuccess rewards the escort and schedules
 * DelayedSuccess, which shows the prize panel and finishes through the base class.
 */
using System;
using System.Collections.Generic;

using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    public class Escort_Handler : EventRoomHandler
    {
        /// <summary>
        /// Sound handle; it is -1 until the constructor registers the sound.
        /// </summary>
        private Int32 trigger_sound = -1;

        private Int32 s_fire;
        private Single s_fire_volume;

        /// <summary>
        /// Declared as Enemy but always built as an Escort; TriggerSuccess casts it back to reach
        /// Escort.TriggerSuccess.
        /// </summary>
        private Enemy escort;

        public Escort_Handler(Room room)
            : base(room)
        {
            event_name = "Escort";
            event_description = "Help is needed for those less powerful, and aid is to be provided. Protect the helpless one.";
            event_icon = DataLoader.event_escort_pickup;

            // The pickup starts Inactive and sits at the room centre; touching it is what starts
            // the event.
            Escort_Pickup pickup = new Escort_Pickup(screen_source, this, -1);
            pickup.CreatePhysicalObject();
            pickup.active = Enums.ActiveState.Inactive;
            screen_source.objects.Add(pickup);

            room_song_id = 14;
            room_song = screen_source.ScreenManager.Content.Load<Song>(SongLibrary.songs[room_song_id].path);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hot_feet_shoot");
            s_fire_volume = .1f;
        }

        public override void EnterRoom()
        {
            List<Updatable> en = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            // A mass of 100000 on each enemy means contacts barely push them, while ActivateDraw
            // makes them visible.
            en.ForEach(u => { u.ActivateDraw(); u.body.Mass = 100000f; });
            screen_source.current_room.Unlock(true);
        }

        public override void InitialSpawn(Room room = null)
        {
            List<Updatable> en = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            // The cast assumes every object of type Enemy is an Enemy; for any other kind the cast
            // gives null and RecalculateStats throws.
            en.ForEach(u => { u.Activate(); (u as Enemy).RecalculateStats();});

            active = true;

            escort = new Escort(screen_source, RoomController.MyPlayer(), -1);
            escort.LoadContent();

            // Spawn point is 0.3 physics units to the right of the player, at the same height.
            Vector2 pos = new Vector2(RoomController.MyPlayer().body.Position.X + .3f, RoomController.MyPlayer().body.Position.Y);

            escort.body.Position = pos;
            escort.FinalizeSetup();
            escort.Activate();
            screen_source.objects.Add(escort);

            // The room stays locked until the outcome code runs.
            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, .1f, 0);
        }

        public override void TriggerSuccess()
        {
            // Detaching the handler here stops further judging during the delay before
            // DelayedSuccess.
            afflicted_room.event_handler = null;
            active = false;
            (escort as Escort).TriggerSuccess(GetXPToAward());
            // The prize panel and the base success logic wait 10 time units after this call.
            Script.CallIn(screen_source, 10f, DelayedSuccess);
        }

        public void DelayedSuccess(RunersTime time, object data)
        {
            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));
            base.TriggerSuccess();
        }

        public override void TriggerFailure()
        {
            screen_source.PlaySEMSoundEffect(Vector2.Zero, s_fire, s_fire_volume, 0);
            base.TriggerFailure();
        }

        public override Boolean MidJudge()
        {
            // Success is checked first, so a room emptied of enemies wins even if the escort has
            // died.
            if (afflicted_room.enemies.Count == 0)
            {
                return true;
            }
            if (escort == null || escort.dead)
            {
                // Failure is triggered, but false is still returned.
                TriggerFailure();
            }
            return false;
        }

       
    }
}
