/*
 * Runs a timed dodge event in a room. The constructor clears the room's enemies and destructibles,
 * places a pickup, loads the room song, creates an ownerless spell and registers a trigger sound.
 * InitialSpawn locks the room and uses a Script to fire that spell 96 times over 15 seconds,
 * awarding a share of the event XP with each shot. MidJudge fails the event once the player loses
 * flawless_attempt, and succeeds once TIME has elapsed while it still holds. Both outcomes detach
 * the handler, remove the script, the spell and its bullets, and unlock the room.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;

namespace Runers.Objects
{
    public class Surprise_Assault_Handler : EventRoomHandler
    {
        /// <summary>
        /// Created in InitialSpawn; TriggerSuccess and TriggerFailure both use it, so they rely on
        /// InitialSpawn having run first.
        /// </summary>
        private Script eventScript;
        private Spell eventSpell;

        /// <summary>
        /// Seconds from start_time until success; the last scheduled shot is at 15, which leaves
        /// one second to dodge the final volley.
        /// </summary>
        float TIME = 16f;
        /// <summary>
        /// Set at the end of InitialSpawn. The cast lambda reads it each time a shot fires, so the
        /// value computed after scheduling is the one awarded.
        /// </summary>
        float xp_per_bullet;

        int trigger_sound = -1;

        public Surprise_Assault_Handler(Room room)
            : base(room)
        {
            event_name = "Surprise Assault";
            event_description = "Life's perils are rarely expected. Evade wild fireballs as long as you can.";

            this.event_icon = DataLoader.event_surprise_assault_pickup;

            var possible_objs = room.GetAllObjects(UpdatableType.Enemy);
            // Each enemy and destructible is flagged for removal and its physics body is disposed
            // right away.
            possible_objs.ForEach(u => { u.remove_me = true; u.body.Dispose(); });
            var possible_destructibles = room.GetAllObjects(UpdatableType.Destructible);
            possible_destructibles.ForEach(u => { u.remove_me = true; u.body.Dispose(); });

            Surprise_Assault_Pickup sp = new Surprise_Assault_Pickup(screen_source, this, -1);
            sp.CreatePhysicalObject();
            sp.active = ActiveState.Active;
            screen_source.objects.Add(sp);

            room_song_id = 14;
            room_song = screen_source.ScreenManager.Content.Load<Microsoft.Xna.Framework.Media.Song>(SongLibrary.songs[room_song_id].path);

            // A single ownerless spell fires every shot, and its bullets are tracked in
            // eventSpell.bullets for cleanup.
            eventSpell = Spell.CreateOwnerlessSpell(331, UpdatableType.Enemy, room.screen_source, -1);
            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

        }

        public override void EnterRoom()
        {
            this.screen_source.current_room.Unlock(true);
        }

        public override void InitialSpawn(Room room)
        {
            screen_source.current_room.Lock();

            active = true;

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, .1f, 0);

            // Each scheduled call awards xp_per_bullet to the player before shooting, so the XP
            // paid equals the number of shots that actually fired.
            ScriptFunction cast = new ScriptFunction((time, data) =>
            {
                RoomController.MyPlayer().AwardSelfXP(xp_per_bullet);
                eventSpell.Shoot();
            });

            // Times are in seconds into the script. Repeated times are separate entries, so
            // several shots share one moment, and all 96 entries count toward the XP split.
            eventScript = new Script();

            eventScript.AddFunction(cast, 1f);
            eventScript.AddFunction(cast, 2f);
            eventScript.AddFunction(cast, 3f);
            eventScript.AddFunction(cast, 3.5f);
            eventScript.AddFunction(cast, 4f);
            eventScript.AddFunction(cast, 4.5f);
            eventScript.AddFunction(cast, 4.7f);
            eventScript.AddFunction(cast, 4.9f);
            eventScript.AddFunction(cast, 5f);
            eventScript.AddFunction(cast, 5.5f);
            eventScript.AddFunction(cast, 6f);
            eventScript.AddFunction(cast, 6.5f);
            eventScript.AddFunction(cast, 6.6f);
            eventScript.AddFunction(cast, 6.7f);
            eventScript.AddFunction(cast, 6.8f);
            eventScript.AddFunction(cast, 7f);
            eventScript.AddFunction(cast, 7.4f);
            eventScript.AddFunction(cast, 7.8f);
            eventScript.AddFunction(cast, 8f);
            eventScript.AddFunction(cast, 8.25f);
            eventScript.AddFunction(cast, 8.35f);
            eventScript.AddFunction(cast, 8.45f);
            eventScript.AddFunction(cast, 8.5f);
            eventScript.AddFunction(cast, 8.75f);
            eventScript.AddFunction(cast, 9f);
            eventScript.AddFunction(cast, 9.25f);
            eventScript.AddFunction(cast, 9.35f);
            eventScript.AddFunction(cast, 9.4f);
            eventScript.AddFunction(cast, 9.45f);
            eventScript.AddFunction(cast, 9.5f);
            eventScript.AddFunction(cast, 9.75f);
            eventScript.AddFunction(cast, 10f);
            eventScript.AddFunction(cast, 10.2f);
            eventScript.AddFunction(cast, 10.3f);
            eventScript.AddFunction(cast, 10.4f);
            eventScript.AddFunction(cast, 10.5f);
            eventScript.AddFunction(cast, 10.6f);
            eventScript.AddFunction(cast, 10.7f);
            eventScript.AddFunction(cast, 10.8f);
            eventScript.AddFunction(cast, 11f);
            eventScript.AddFunction(cast, 11.2f);
            eventScript.AddFunction(cast, 11.3f);
            eventScript.AddFunction(cast, 11.4f);
            eventScript.AddFunction(cast, 11.45f);
            eventScript.AddFunction(cast, 11.6f);
            eventScript.AddFunction(cast, 11.75f);
            eventScript.AddFunction(cast, 11.8f);
            eventScript.AddFunction(cast, 11.85f);
            eventScript.AddFunction(cast, 12f);
            eventScript.AddFunction(cast, 12.1f);
            eventScript.AddFunction(cast, 12.2f);
            eventScript.AddFunction(cast, 12.25f);
            eventScript.AddFunction(cast, 12.3f);
            eventScript.AddFunction(cast, 12.4f);
            eventScript.AddFunction(cast, 12.5f);
            eventScript.AddFunction(cast, 12.55f);
            eventScript.AddFunction(cast, 12.57f);
            eventScript.AddFunction(cast, 12.6f);
            eventScript.AddFunction(cast, 12.7f);
            eventScript.AddFunction(cast, 12.8f);
            eventScript.AddFunction(cast, 12.9f);
            eventScript.AddFunction(cast, 13f);
            eventScript.AddFunction(cast, 13f);
            eventScript.AddFunction(cast, 13.1f);
            eventScript.AddFunction(cast, 13.1f);
            eventScript.AddFunction(cast, 13.2f);
            eventScript.AddFunction(cast, 13.3f);
            eventScript.AddFunction(cast, 13.3f);
            eventScript.AddFunction(cast, 13.4f);
            eventScript.AddFunction(cast, 13.4f);
            eventScript.AddFunction(cast, 13.5f);
            eventScript.AddFunction(cast, 13.5f);
            eventScript.AddFunction(cast, 13.5f);
            eventScript.AddFunction(cast, 13.51f);
            eventScript.AddFunction(cast, 13.52f);
            eventScript.AddFunction(cast, 13.55f);
            eventScript.AddFunction(cast, 13.6f);
            eventScript.AddFunction(cast, 13.9f);
            eventScript.AddFunction(cast, 14f);
            eventScript.AddFunction(cast, 14.2f);
            eventScript.AddFunction(cast, 14.2f);
            eventScript.AddFunction(cast, 14.2f);
            eventScript.AddFunction(cast, 14.4f);
            eventScript.AddFunction(cast, 14.4f);
            eventScript.AddFunction(cast, 14.4f);
            eventScript.AddFunction(cast, 14.6f);
            eventScript.AddFunction(cast, 14.6f);
            eventScript.AddFunction(cast, 14.6f);
            eventScript.AddFunction(cast, 14.9f);
            eventScript.AddFunction(cast, 14.9f);
            eventScript.AddFunction(cast, 14.9f);
            eventScript.AddFunction(cast, 15f);
            eventScript.AddFunction(cast, 15f);
            eventScript.AddFunction(cast, 15f);
            eventScript.AddFunction(cast, 15f);
            eventScript.AddFunction(cast, 15f);

            screen_source.objects.Add(eventScript);
            screen_source.objects.Add(eventSpell);

            // Example: an award of 192 over 96 entries gives 2 per shot. This must run after the
            // entries are added, because it divides by functions.Count.
            xp_per_bullet = UberLibrary.uber_Misc.Round(GetXPToAward() / (float)eventScript.functions.Count);
        }

        public override void TriggerSuccess()
        {
            // Detaches this handler from the room and marks the event inactive.
            this.afflicted_room.event_handler = null;
            this.active = false;

            this.screen_source.current_room.Unlock(false);

            // The script is flagged, deactivated and removed from the object list so no more shots
            // fire. The remaining bullets are flagged and their bodies disposed before the spell
            // itself is removed.
            eventScript.remove_me = true;
            eventScript.active = ActiveState.Inactive;
            screen_source.objects.Remove(eventScript);

            foreach (Bullet sb in eventSpell.bullets)
            {
                sb.remove_me = true;
                sb.body.Dispose();
            }

            screen_source.objects.Remove(eventSpell);

            // Only success shows the prize popup.
            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));

            base.TriggerSuccess();
        }

        public override void TriggerFailure()
        {
            this.afflicted_room.event_handler = null;
            this.active = false;

            eventScript.remove_me = true;
            eventScript.active = ActiveState.Inactive;
            screen_source.objects.Remove(eventScript);

            // Unlike the success path, a bullet without a body is only flagged here, not disposed.
            foreach (Bullet sb in eventSpell.bullets)
            {
                sb.remove_me = true;
                if (sb.body != null)
                    sb.body.Dispose();
            }

            screen_source.objects.Remove(eventSpell);

            // Failure unlocks the room after cleanup while success unlocks it before, and both
            // pass false.
            this.screen_source.current_room.Unlock(false);

            base.TriggerFailure();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
        }

        /// <summary>
        /// Returns false on every path. While the player is still flawless it returns, triggering
        /// success once TIME has passed since start_time. Otherwise it triggers failure.
        /// </summary>
        public override bool MidJudge()
        {
            if (UberLibrary.uber_Misc.has_time_expired(TIME, start_time, screen_source.time) && RoomController.MyPlayer().flawless_attempt)
            {
                TriggerSuccess();
                return false;
            }
            if (RoomController.MyPlayer().flawless_attempt)
                return false;

            TriggerFailure();
            return false;
        }
    }
}
