/*
 * Runs the Portal Protector event. The constructor removes the room's enemies and destructibles,
 * places an inactive pickup and loads the song and trigger sound. InitialSpawn creates the portal,
 * queues a script of 16 timed imp summons, locks the room and plays the trigger sound. Each imp's
 * Die calls EnemyDied, and MidJudge reports success once the kill count reaches NUM_IMPS. Success
 * removes the portal, the script and the remaining enemies, unlocks the room and shows the prize
 * panel. Failure stops the script and turns any imps left into ordinary room enemies, or unlocks
 * the room if none remain.
 */
using System;
using System.Collections.Generic;
using System.Linq;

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
    public class Portal_Protector_Handler : EventRoomHandler
    {
        /// <summary>
        /// The script queues exactly 16 summons, matching this count. MidJudge compares kills
        /// against it, and each imp's XP share is divided by it.
        /// </summary>
        private const Int32 NUM_IMPS = 16;

        private Int32 trigger_sound = -1;

        /// <summary>
        /// Raised only through EnemyDied; it is never reset.
        /// </summary>
        private Int32 enemies_killed;

        private Portal_Protector_Portal portalPickup;

        private Script eventScript;

        public Portal_Protector_Handler(Room room)
            : base(room)
        {
            event_name = "Portal Protector";
            event_description = "Waves of imps assault the prized portal. It must be protected at all costs from the onslaught.";
            event_icon = DataLoader.event_portal_protector_pickup;

            List<Updatable> en = room.GetAllObjects(UpdatableType.Enemy);
            // Existing enemies and destructibles are flagged and their bodies cleaned, so the
            // event starts in an empty room.
            en.ForEach(u => { u.remove_me = true; u.CleanBody(); });
            List<Updatable> brk = room.GetAllObjects(UpdatableType.Destructible);
            brk.ForEach(u => { u.remove_me = true; u.CleanBody(); });

            Portal_Protector_Pickup pickup = new Portal_Protector_Pickup(screen_source, this, -1);
            pickup.CreatePhysicalObject();
            pickup.active = Enums.ActiveState.Inactive;
            screen_source.objects.Add(pickup);

            room_song_id = 14;
            room_song = screen_source.ScreenManager.Content.Load<Song>(SongLibrary.songs[room_song_id].path);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");
        }

        public override void EnterRoom()
        {
            screen_source.current_room.Unlock(true);
        }

        public override void InitialSpawn(Room room = null)
        {
            base.InitialSpawn(room);

            active = true;

            portalPickup = new Portal_Protector_Portal(screen_source, this, -1);
            portalPickup.CreatePhysicalObject();
            // The portal is Active straight away, and the imps' behaviour seeks it as their
            // target.
            portalPickup.active = Enums.ActiveState.Active;
            screen_source.objects.Add(portalPickup);

            ScriptFunction summon = new ScriptFunction(
                delegate(RunersTime timer, object data)
                {
                    Portal_Protector_Enemy e = new Portal_Protector_Enemy(screen_source, portalPickup, -1);
                    e.LoadContent();
                    // A result of 2 is bumped to 3, so side 2 is never passed to RandomSpotOnWall.
                    Int32 side = Globals.RandomInt(3);
                    if (side == 2)
                    {
                        side++;
                    }
                    // Sets how far from the wall the imp appears, between 1 and 3.
                    Single displace = Globals.RandomFloatBetween(1f, 3f);
                    Vector2 pos = screen_source.current_room.RandomSpotOnWall(side, displace);
                    e.body.Position = pos;

                    e.FinalizeSetup();
                    e.Activate();
                    // Linking the handler lets the imp's Die increase enemies_killed.
                    e.handler = this;
                    // Each imp gets an equal share of the event XP. For example, 100 XP divided by
                    // 16 is 6.25, which rounds to 6, so 96 is paid in total.
                    e.xp += (Int32)uber_Misc.Round((Single)GetXPToAward() / ((Single)NUM_IMPS));
                    screen_source.objects.Add(e);
                }
            );
            eventScript = new Script();
            // Sixteen summons in total; several share a time, with three at 6 and three at 15, and
            // the last comes at 18.
            eventScript.AddFunction(summon, 1f);
            eventScript.AddFunction(summon, 2f);
            eventScript.AddFunction(summon, 3f);
            eventScript.AddFunction(summon, 6f);
            eventScript.AddFunction(summon, 6f);
            eventScript.AddFunction(summon, 6f);
            eventScript.AddFunction(summon, 8f);
            eventScript.AddFunction(summon, 9f);
            eventScript.AddFunction(summon, 9f);
            eventScript.AddFunction(summon, 10f);
            eventScript.AddFunction(summon, 12f);
            eventScript.AddFunction(summon, 13f);
            eventScript.AddFunction(summon, 15f);
            eventScript.AddFunction(summon, 15f);
            eventScript.AddFunction(summon, 15f);
            eventScript.AddFunction(summon, 18f);
            screen_source.objects.Add(eventScript);

            // Locked after the summons are queued; only TriggerSuccess, or TriggerFailure with no
            // imps left, unlocks it in this class.
            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, .1f, 0);
        }

        public void EnemyDied()
        {
            enemies_killed++;
        }


        public override void TriggerSuccess()
        {
            afflicted_room.event_handler = null;
            active = false;
            // The portal is deactivated, flagged and taken off the object list.
            portalPickup.active = Enums.ActiveState.Inactive;
            portalPickup.remove_me = true;
            screen_source.objects.Remove(portalPickup);
            screen_source.current_room.Unlock();
            // The script is stopped and dropped so it cannot keep summoning after success.
            eventScript.remove_me = true;
            eventScript.active = Enums.ActiveState.Inactive;
            screen_source.objects.Remove(eventScript);
            List<Updatable> en = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            // Any imps still alive are removed without dying, so they do not add to the count.
            en.ForEach(u => { u.remove_me = true; u.CleanBody(); });
            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));
            base.TriggerSuccess();
        }

        public override void TriggerFailure()
        {
            afflicted_room.event_handler = null;
            active = false;
            // Here the portal is only taken off the object list; its active state and remove_me
            // flag are left unchanged.
            screen_source.objects.Remove(portalPickup);
            eventScript.remove_me = true;
            eventScript.active = Enums.ActiveState.Inactive;
            screen_source.objects.Remove(eventScript);

            List<Updatable> en = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            // Leftover imps are added to the room's enemy list and get a new behaviour: chase the
            // closest hostile, zigzag by 10 degrees, don't face the target, move at 40. The room
            // then stays locked.
            if (en.Count > 0)
            {
                en.ForEach(u => {
                    Enemy e = u as Enemy;
                    screen_source.current_room.enemies.Add(e);
                    e.bm = new BehaviorManager();
                    e.bm.AddBehavior();
                    e.bm.behaviors[0].new_target_closest_hostile = true;
                    e.bm.behaviors[0].look_at_target = false;
                    e.bm.behaviors[0].zigs = true;
                    e.bm.behaviors[0].zig_degrees = 10f;
                    e.bm.FinishInit(e);
                    e.base_move_speed = 40f;
                });
            }
            else
            {
                // With no imps left, there is nothing to fight, so the room opens at once.
                screen_source.current_room.Unlock();
            }
            base.TriggerFailure();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
        }

        public override Boolean MidJudge()
        {
            // Only kills count toward success; in this class, the portal's state plays no part in
            // judging.
            if (enemies_killed >= NUM_IMPS)
                return true;
            return false;
        }
    }
}
