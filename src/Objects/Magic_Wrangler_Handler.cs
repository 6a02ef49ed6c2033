/*
 * Runs an event room in which wisps must be caught while a hunter enemy keeps returning. The
 * constructor clears the room and places a pickup. InitialSpawn places two pens, five wisps and
 * one hunter and locks the room. Update then releases up to five more wisps and replaces a missing
 * hunter after a visible warning. WispCaught counts catches and grants XP. MidJudge reports
 * success at six catches or calls TriggerFailure once six can't be reached. TriggerSuccess and
 * TriggerFailure both detach the handler, stop spawning and clear enemies, wisps and pickups.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Krypton;
using Krypton.Lights;

using UberLibrary;


using Runers;
using Runers.Utilities;

using Runers.ScreenSystem;
using Runers.Objects.Spells;


namespace Runers.Objects
{
    public class Magic_Wrangler_Handler : EventRoomHandler
    {
        /// <summary>
        /// wispsToSpawn counts wisps Update still has to release on top of the five InitialSpawn
        /// places, so at most ten appear over the event, matching the starting totalWisps that
        /// WispCaught decrements.
        /// </summary>
        private int WISPS_NEEDED = 6;
        private int wispsToSpawn = 5;
        private int totalWisps = 10;
        private int wispsWrangled;

        /// <summary>
        /// Hunters that are placed but not yet activated, in spawn order. Update draws the warning
        /// particle on each one every frame, and the activation script removes the first entry.
        /// </summary>
        List<Magic_Wrangler_Hunter> spawn_locations;

        /// <summary>
        /// Sound and particle handles start at -1 and are filled in by the Register calls in the
        /// constructor.
        /// </summary>
        int trigger_sound = -1;

        int hunter_particle_area = -1;
        int hunter_particle_spawn = -1;

        int hunter_sound_spawn = -1;
        int hunter_sound_startspawn = -1;

        public Magic_Wrangler_Handler(Room room)
            : base(room)
        {
            event_name = "Magic Wrangler";
            event_description = "The lone spirits are lost and need help. Herd them back to their native world by coaxing them into their portals while fending off the Demon Hunter.";
            event_icon = DataLoader.event_magic_wrangler_pickup;

            // Enemies and destructibles are cleared on construction. Update treats any Enemy in
            // the room as the hunter, and the player-side count as the wisp count, so leftovers
            // would block hunter respawns.
            room.GetAllObjects(UpdatableType.Enemy).ForEach(delegate(Updatable u)
            {
                u.remove_me = true;
                u.CleanBody();
            });
            room.GetAllObjects(UpdatableType.Destructible).ForEach(delegate(Updatable u)
            {
                u.remove_me = true;
                u.CleanBody();
            });

            // The pickup receives this handler and enters the scene already active.
            Magic_Wrangler_Pickup pickup = new Magic_Wrangler_Pickup(screen_source, this, -1);
            pickup.CreatePhysicalObject();
            pickup.active = Enums.ActiveState.Active;
            screen_source.objects.Add(pickup);

            room_song_id = 14;
            room_song = screen_source.ScreenManager.
                        Content.Load<Microsoft.Xna.Framework.Media.Song>(SongLibrary.songs[room_song_id].path);

            spawn_locations = new List<Magic_Wrangler_Hunter>();

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            hunter_sound_spawn = screen_source.RegisterSEMSoundEffect("sfx/events/wrangler_hunter_spawn");
            hunter_sound_startspawn = screen_source.RegisterSEMSoundEffect("sfx/events/wrangler_hunter_startspawn");

            hunter_particle_area = screen_source.RegisterPEMParticle("particles/non_spell_xml/wrangler_hunter_spawn_spot");
            hunter_particle_spawn = screen_source.RegisterPEMParticle("particles/non_spell_xml/wrangler_hunter_spawn");
        }

        /// <summary>
        /// Each catch awards GetXPToAward() / WISPS_NEEDED, rounded; with an award of 60, each
        /// catch gives 10 and six catches give the full 60.
        /// </summary>
        public void WispCaught()
        {
            wispsWrangled += 1;
            totalWisps -= 1;
            RoomController.MyPlayer().AwardSelfXP(uber_Misc.Round(GetXPToAward() / WISPS_NEEDED));
        }

        public override void EnterRoom()
        {
            // InitialSpawn locks the room again once the event starts, and TriggerFailure unlocks
            // it with false.
            screen_source.current_room.Unlock(true);
        }

        public override void InitialSpawn(Room room)
        {
            active = true;

            // The two pens sit on the horizontal center, 1.5 units inside the bottom and top
            // walls.
            Magic_Wrangler_Pen pen_1 = new Magic_Wrangler_Pen(screen_source, this, -1);

            pen_1.CreatePhysicalObject(new Vector2(
                afflicted_room.RoomCenter.X, afflicted_room.RoomWallBottom - 1.5f));

            pen_1.active = Enums.ActiveState.Active;
            screen_source.objects.Add(pen_1);


            Magic_Wrangler_Pen pen_2 = new Magic_Wrangler_Pen(screen_source, this, -1);

            pen_2.CreatePhysicalObject(new Vector2(afflicted_room.RoomCenter.X, afflicted_room.RoomWallTop + 1.5f));
            pen_2.active = Enums.ActiveState.Active;
            screen_source.objects.Add(pen_2);


            // Five wisps are placed here and the other five come from wispsToSpawn in Update. Each
            // spawn follows the order used in Update: LoadContent, FindRandomPlace given the
            // room's destructibles, enemies and walls, FinalizeSetup, Activate, then adding it to
            // the scene.
            for (int i = 0; i < 5; i++)
            {
                // Each wisp is built with the local player from RoomController.
                Magic_Wrangler_Wisp w = new Magic_Wrangler_Wisp(screen_source, RoomController.MyPlayer(), -1);
                w.LoadContent();

                afflicted_room.FindRandomPlace(w,
                    afflicted_room.GetAllObjects(UpdatableType.Destructible,
                    UpdatableType.Enemy, UpdatableType.Wall), UpdatableType.Destructible,
                    UpdatableType.Enemy, UpdatableType.Wall);

                w.FinalizeSetup();
                w.Activate();
                screen_source.objects.Add(w);
            }

            // This first hunter is activated at once, while hunters respawned in Update stay
            // deactivated until their script runs.
            Magic_Wrangler_Hunter h = new Magic_Wrangler_Hunter(screen_source, -1);
            h.LoadContent();

            afflicted_room.FindRandomPlace(h,
                afflicted_room.GetAllObjects(UpdatableType.Destructible,
                UpdatableType.Enemy, UpdatableType.Wall), UpdatableType.Destructible,
                UpdatableType.Enemy, UpdatableType.Wall);
            h.FinalizeSetup();
            h.Activate();
            screen_source.objects.Add(h);

            // The room is locked and the trigger sound played only after all pens, wisps and the
            // hunter are in place.
            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound);

        }

        public override void TriggerSuccess()
        {
            // Clearing event_handler, active and wispsToSpawn first stops Update from spawning
            // more wisps or hunters, and a pending hunter script sees active as false and does
            // nothing.
            afflicted_room.event_handler = null;
            active = false;
            wispsToSpawn = 0;

            screen_source.current_room.GetAllObjects(UpdatableType.Enemy).ForEach(delegate(Updatable u)
            {
                u.remove_me = true;
                u.CleanBody();
            });

            // Wisps are player-side objects, so the name check keeps the player from being
            // removed.
            screen_source.current_room.GetAllObjects(
                UpdatableType.Player).ForEach(delegate(Updatable u)
            {
                if (u.name.Equals("Magic Wisp"))
                {
                    u.remove_me = true;
                    u.CleanBody();
                }
            });
            screen_source.current_room.GetAllObjects(UpdatableType.Pickup).ForEach(delegate(Updatable u)
            {
                u.remove_me = true;
                u.CleanBody();
            });

            // The prize popup is added before base.TriggerSuccess runs; this method has no Unlock
            // call of its own.
            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(
                screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));

            base.TriggerSuccess();
        }

        public override void TriggerFailure()
        {
            afflicted_room.event_handler = null;
            active = false;
            wispsToSpawn = 0;

            screen_source.current_room.GetAllObjects(UpdatableType.Enemy).ForEach(delegate(Updatable u)
            {
                u.remove_me = true;
                u.CleanBody();
            });

            screen_source.current_room.GetAllObjects(
                UpdatableType.Player).ForEach(delegate(Updatable u)
                {
                    if (u.name.Equals("Magic Wisp"))
                    {
                        u.remove_me = true;
                        u.CleanBody();
                    }
                });
            screen_source.current_room.GetAllObjects(UpdatableType.Pickup).ForEach(delegate(Updatable u)
            {
                u.remove_me = true;
                u.CleanBody();
            });

            // Failure unlocks with false, while EnterRoom passes true.
            screen_source.current_room.Unlock(false);

            base.TriggerFailure();
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Player-side objects are counted here as the live wisps. The player also counts
            // toward the cap of 6.
            if (active && wispsToSpawn > 0)
            {
                
                // Example: the player plus five wisps makes six, so nothing spawns; once a wisp
                // drops out of that list the count is five and one wisp spawns that frame. At most
                // one wisp is added per Update.
                if (screen_source.current_room.GetAllObjects(UpdatableType.Player).Count < 6)
                {
                    wispsToSpawn -= 1;

                    Magic_Wrangler_Wisp w = new Magic_Wrangler_Wisp(screen_source, RoomController.MyPlayer(), -1);
                    w.LoadContent();

                    afflicted_room.FindRandomPlace(w,
                        afflicted_room.GetAllObjects(UpdatableType.Destructible,
                        UpdatableType.Enemy, UpdatableType.Wall), UpdatableType.Destructible,
                        UpdatableType.Enemy, UpdatableType.Wall);

                    w.FinalizeSetup();
                    w.Activate();
                    screen_source.objects.Add(w);
                }
            }

            if (active)
            {
                // A hunter is respawned whenever no enemy is in the room. It is added deactivated,
                // with the area particle and start sound as a warning, and the Script below
                // activates it later.
                if (screen_source.current_room.GetAllObjects(UpdatableType.Enemy).Count < 1)
                {
                    Magic_Wrangler_Hunter hunter = new Magic_Wrangler_Hunter(screen_source, -1);
                    hunter.LoadContent();

                    afflicted_room.FindRandomPlace(hunter,
                        afflicted_room.GetAllObjects(UpdatableType.Destructible,
                        UpdatableType.Enemy, UpdatableType.Wall), UpdatableType.Destructible,
                        UpdatableType.Enemy, UpdatableType.Wall);
                    hunter.FinalizeSetup();
                    hunter.Deactivate();
                    screen_source.objects.Add(hunter);

                    screen_source.TriggerPEMParticle(
                        hunter_particle_area, hunter.MyPositionInPixels);

                    screen_source.PlaySEMSoundEffect(hunter.body.Position, hunter_sound_startspawn);

                    spawn_locations.Add(hunter);

                    // When the function runs it acts only if the event is still active. It
                    // activates the hunter, plays the spawn effects and drops the oldest entry of
                    // spawn_locations, which relies on hunters activating in the order they were
                    // queued.
                    Script s = new Script();
                    s.AddFunction(delegate(RunersTime timer, object data)
                    {
                        if (active)
                        {
                            hunter.Activate();

                            screen_source.TriggerPEMParticle(
                                hunter_particle_spawn, hunter.MyPositionInPixels);

                            // The hunter's body may be null by then, so the sound falls back to
                            // last_position.
                            screen_source.PlaySEMSoundEffect(hunter.body != null ?
                                hunter.body.Position : hunter.last_position, hunter_sound_spawn);

                            spawn_locations.RemoveAt(0);
                        }
                    }, 2, null, false);
                    screen_source.objects.Add(s);
                }
            }

            // Repeats the area particle over each waiting hunter on every Update.
            foreach (Magic_Wrangler_Hunter h in spawn_locations)
            {
                screen_source.TriggerPEMParticle(hunter_particle_area, h.MyPositionInPixels);
            }
        }

        /// <summary>
        /// Example: with 2 caught, 3 wisps in the room and none left to spawn, 3 + 0 + 2 = 5 is
        /// below 6, so TriggerFailure runs and the method still returns false.
        /// </summary>
        public override bool MidJudge()
        {
            // Only true wisps are counted, unlike the player-side count in Update.
            int wisps_available = afflicted_room.GetAllObjects(UpdatableType.Player).FindAll(delegate(Updatable u) { return (u is Magic_Wrangler_Wisp); }).Count;

            // Reaching or passing six catches counts as success.
            if (wispsWrangled >= WISPS_NEEDED)
            {
                return true;
            }
            else if (wisps_available + wispsToSpawn + wispsWrangled < WISPS_NEEDED)
            {
                TriggerFailure();
            }

            return false;
        }
    }
}
