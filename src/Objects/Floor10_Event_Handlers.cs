/*
 * Five event-room handlers, each with its own rune icon, enemy roster and twist on the fight. Each
 * constructor sets the event text and icon, drops an Inactive Generic_Event_Pickup at the room
 * center or a random spot, registers the trigger sound, then fills spawns and calls SpawnEnemies.
 * EnterRoom makes the room's enemies drawable and sets their mass to 100000. InitialSpawn records
 * whether the player is at full health, applies the handler's effect, activates the enemies, locks
 * the room and plays the sound. MidJudge passes once the room's enemy list is empty, and
 * TriggerSuccess reverses the effect, detaches the handler and calls the base class.
 */
using System;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Krypton;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Runers.Utilities;
using UberLibrary;


namespace Runers.Objects
{
    public class Floor10Water_Handler : EventRoomHandler
    {
        /// <summary>
        /// Created ownerless in the constructor, shot at the room center in InitialSpawn, and
        /// handed off for removal in TriggerSuccess. It relies on the spell made for 459 being a
        /// Spell_Floor10KarinsWhirlpool; otherwise the as cast leaves it null.
        /// </summary>
        Spell_Floor10KarinsWhirlpool pool;

        
        // trigger sound id
        int trigger_sound = -1;


        public Floor10Water_Handler(Room room) : base(room)
        {
            event_name = GameText.EventRoomFloor10WaterName;
            event_description = GameText.EventRoomFloor10WaterDescription;
            event_icon = DataLoader.rune_water;

            // The pickup gets this handler as its source, starts Inactive, and is added to
            // screen_source.objects.
            Generic_Event_Pickup event_pickup = new Generic_Event_Pickup(this, -1);
            event_pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0));
            event_pickup.active = Enums.ActiveState.Inactive;
            screen_source.objects.Add(event_pickup);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            // Fills spawns and spawns the enemies as soon as the handler is built, before anyone
            // enters the room.
            EnemiesList(room);

            // create the spell
            pool = Spell.CreateOwnerlessSpell(459, UpdatableType.Destructible, room.screen_source, -1) as Spell_Floor10KarinsWhirlpool;
        }

        public override void EnterRoom()
        {
            // draw all enemies
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.ActivateDraw();
                    // A mass of 100000 leaves the enemies barely moved by contacts and impulses.
                    // No handler in this file restores the original mass.
                    u.body.Mass = 100000f;
                }
            );
        }

        public override void InitialSpawn(Room room)
        {
            // Only an exact match sets the flag; any missing health clears it. For example, 99.5
            // out of 100 gives false. The flag reflects the player's state at the moment the fight
            // starts.
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }

            // spawn the whirlpool
            pool.Shoot(screen_source.current_room.RoomCenter);


            // The whirlpool is fired before the enemies are activated and the room is locked.
            active = true;
            // The cast to Enemy assumes GetAllObjects(UpdatableType.Enemy) yields only Enemy
            // instances. Stats are recalculated right after activation.
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.Activate();
                    (u as Enemy).RecalculateStats();
                }
            );
            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 0);
        }

        public override void TriggerSuccess()
        {
            // The pool is not removed here. This flag hands its removal to the spell's own check
            // on bullets and owner.
            pool.remove_if_no_bullets_or_owner = true;

            // FindAll returns a new list, so Die is called while iterating that copy rather than
            // screen_source.objects itself.
            screen_source.objects.FindAll(
                (Updatable u) =>
                {
                    return u is Spell_Floor10KarinsWhirlpool_Buff_Placer;
                }
            ).ForEach(
                (Updatable a) =>
                {
                    (a as Spell_Floor10KarinsWhirlpool_Buff_Placer).Die();
                }
            );

            // The room drops its reference to this handler, and active is cleared before
            // base.TriggerSuccess runs.
            afflicted_room.event_handler = null;
            active = false;
            base.TriggerSuccess();
        }

        // condition to fulfill
        public override bool MidJudge()
        {
            // Checks afflicted_room, while InitialSpawn works on screen_source.current_room. A
            // room whose enemy list is already empty passes immediately.
            if (afflicted_room.enemies.Count == 0)
                return true;
            else
                return false;
        }

        // used to put default enemies in the array
        void EnemiesList(Room room)
        {
            // spawns is replaced rather than appended to, so a second call cannot duplicate
            // entries. SpawnEnemies(room) then reads it.
            spawns = new List<Floor10EnemySpawn>();
            // add the enemies
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.NoviceWaterMage, 4, 4));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.JourneymanWaterMage, 4, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.MasterWaterMage, 4, 1));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.WaterSpirit, 4, 2));

            SpawnEnemies(room);
        }
    }


    public class Floor10Earth_Handler : EventRoomHandler
    {
        // trigger sound id
        int trigger_sound = -1;


        public Floor10Earth_Handler(Room room) : base(room)
        {
            event_name = GameText.EventRoomFloor10EarthName;
            event_description = GameText.EventRoomFloor10EarthDescription;
            event_icon = DataLoader.rune_earth;

            Generic_Event_Pickup event_pickup = new Generic_Event_Pickup(this, -1);
            event_pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0));
            event_pickup.active = Enums.ActiveState.Inactive;
            screen_source.objects.Add(event_pickup);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            EnemiesList(room);
        }

        public override void EnterRoom()
        {
            // draw all enemies
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.ActivateDraw();
                    u.body.Mass = 100000f;
                }
            );
        }

        public override void InitialSpawn(Room room)
        {
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }

            active = true;

            // add a spell to each enemy
            foreach(Enemy e in screen_source.current_room.enemies)
            {
                // Enemies without a BehaviorManager are skipped and get no extra spell.
                if (e.bm != null)
                {
                    Spell_Shifting_Sands shifting = new Spell_Shifting_Sands(e, true, -1);
                    // AddSpell returns the slot index that behaviors use to refer to the new
                    // spell.
                    int index = e.bm.AddSpell(shifting, 1f, 0f, -1f, -1f, 0f, 1f, null);

                    // set shifting to be cast by all behaviors which use shootspells, by default
                    foreach (Behavior b in e.bm.behaviors)
                    {
                        // Only behaviors that already list a spell receive the new index. For
                        // example, [0] becomes [0, index], while an empty can_shoot_spells list
                        // stays empty.
                        if (b.can_shoot_spells.Count > 0)
                            b.can_shoot_spells.Add(index);
                    }
                }
            }

            // Spells are added first, and enemies are activated and recalculated afterwards.
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.Activate();
                    (u as Enemy).RecalculateStats();
                }
            );
            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 0);
        }

        public override void TriggerSuccess()
        {             
            // Nothing set up in InitialSpawn is reversed here; the cleanup is limited to detaching
            // and deactivating.
            afflicted_room.event_handler = null;
            active = false;
            base.TriggerSuccess();
        }

        // condition to fulfill
        public override bool MidJudge()
        {
            if (afflicted_room.enemies.Count == 0)
                return true;
            else
                return false;
        }

        // used to put default enemies in the array
        void EnemiesList(Room room)
        {
            spawns = new List<Floor10EnemySpawn>();
            // add the enemies
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.NoviceEarthMage, 4, 4));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.JourneymanEarthMage, 4, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.MasterEarthMage, 4, 1));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.Stonides, 3, 5));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.MudGolem, 3, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.EarthHunter, 2, 1));

            SpawnEnemies(room);
        }
    }


    public class Floor10Speed_Handler : EventRoomHandler
    {
        /// <summary>
        /// Player body damping saved in the constructor and written back in TriggerSuccess.
        /// </summary>
        float original_player_damping;

        // trigger sound id
        int trigger_sound = -1;


        public Floor10Speed_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomFloor10SpeedName;
            event_description = GameText.EventRoomFloor10SpeedDescription;
            event_icon = DataLoader.rune_speed;

            Generic_Event_Pickup event_pickup = new Generic_Event_Pickup(this, -1);
            event_pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0));
            event_pickup.active = Enums.ActiveState.Inactive;
            screen_source.objects.Add(event_pickup);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            EnemiesList(room);

            // Captured at construction rather than when the fight starts, so any damping change
            // made in between is overwritten on success.
            original_player_damping = RoomController.MyPlayer().body.LinearMovementDamping;
        }

        public override void EnterRoom()
        {
            // draw all enemies
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.ActivateDraw();
                    u.body.Mass = 100000f;
                }
            );
        }

        public override void InitialSpawn(Room room)
        {
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }

            // The buff goes into the room's room_buffs rather than onto a creature.
            Buff b = new Floor10Speed_Buff();
            screen_source.current_room.room_buffs.Add(b);

            screen_source.current_room.GetAllObjects(UpdatableType.Player, UpdatableType.Enemy).ForEach(
                (up) =>
                {
                    // Halves damping for every player and enemy that has a body, for example 4 to
                    // 2, so they lose speed more slowly. Objects without a body are skipped.
                    if (up.body != null)
                        up.body.LinearMovementDamping /= 2;
                }
            );

            active = true;
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.Activate();
                    (u as Enemy).RecalculateStats();
                }
            );
            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 0);
        }

        /// <summary>
        /// Only the player's damping is restored; the halved enemy values are left as they are.
        /// room_buffs.Clear empties the whole list, not just the buff added in InitialSpawn.
        /// </summary>
        public override void TriggerSuccess()
        {
            // restore the original damping value
            RoomController.MyPlayer().body.LinearMovementDamping = original_player_damping;
            // remove the room buffs
            screen_source.current_room.room_buffs.Clear();

            afflicted_room.event_handler = null;
            active = false;
            base.TriggerSuccess();
        }

        // condition to fulfill
        public override bool MidJudge()
        {
            // Passes once afflicted_room.enemies is empty.
            if (afflicted_room.enemies.Count == 0)
                return true;
            else
                return false;
        }

        // used to put default enemies in the array
        void EnemiesList(Room room)
        {
            spawns = new List<Floor10EnemySpawn>();
            // add the enemies
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.NoviceSpeedMage, 4, 4));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.JourneymanSpeedMage, 4, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.MasterSpeedMage, 4, 1));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.Zombie, 1f, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.BanditAce, 1f, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.ShadowAssassin, 2, 2));

            SpawnEnemies(room);
        }
    }


    public class Floor10Mind_Handler : EventRoomHandler
    {
        // trigger sound id
        int trigger_sound = -1;


        public Floor10Mind_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomFloor10MindName;
            event_description = GameText.EventRoomFloor10MindDescription;
            event_icon = DataLoader.rune_mind;

            Generic_Event_Pickup event_pickup = new Generic_Event_Pickup(this, -1);
            event_pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0));
            event_pickup.active = Enums.ActiveState.Inactive;
            screen_source.objects.Add(event_pickup);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            EnemiesList(room);
        }

        public override void EnterRoom()
        {
            // draw all enemies
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.ActivateDraw();
                    u.body.Mass = 100000f;
                }
            );
        }

        public override void InitialSpawn(Room room)
        {
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }

            active = true;
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.Activate();
                    (u as Enemy).RecalculateStats();
                }
            );
            screen_source.current_room.Lock();

            // The player's buff is applied after the enemies are active and the room is locked.
            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 0);

            // apply the mind buff to the player
            Floor10Mind_Buff miss = new Floor10Mind_Buff(RoomController.MyPlayer());
            // A new Floor10Mind_Buff tied to the player is built on every call and applied through
            // ApplyBuffSimple.
            UberLibrary.uber_Misc.ApplyBuffSimple(RoomController.MyPlayer(), miss);
        }

        /// <summary>
        /// RemoveAll drops every player buff whose unique_object_id is 337, so duplicates are
        /// removed along with the first match.
        /// </summary>
        public override void TriggerSuccess()
        {
            // remove the mind buff
            RoomController.MyPlayer().buffs.RemoveAll((Buff b) => { return b.unique_object_id == 337; });

            afflicted_room.event_handler = null;
            active = false;
            base.TriggerSuccess();
        }

        // condition to fulfill
        public override bool MidJudge()
        {
            if (afflicted_room.enemies.Count == 0)
                return true;
            else
                return false;
        }

        // used to put default enemies in the array
        void EnemiesList(Room room)
        {
            // Replaces spawns, then spawns the roster into room.
            spawns = new List<Floor10EnemySpawn>();
            // add the enemies
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.NoviceMindMage, 4, 4));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.JourneymanMindMage, 4, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.MasterMindMage, 4, 1));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.FloatingBrain, 2, 3));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.ArcaneImp, 2, 1));

            SpawnEnemies(room);
        }
    }


    public class Floor10Entropy_Handler : EventRoomHandler
    {
        /// <summary>
        /// Game time of the last teleport. Starting at zero means the first check measures from the
        /// beginning of game time.
        /// </summary>
        TimeSpan last_shift_time = TimeSpan.Zero;
        /// <summary>
        /// Seconds between teleports, passed to has_time_expired.
        /// </summary>
        float shift_cooldown = 11f;

        // trigger sound id
        int trigger_sound = -1;


        public Floor10Entropy_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomFloor10EntropyName;
            event_description = GameText.EventRoomFloor10EntropyDescription;
            event_icon = DataLoader.rune_entropy;

            Generic_Event_Pickup event_pickup = new Generic_Event_Pickup(this, -1);
            event_pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0));
            event_pickup.active = Enums.ActiveState.Inactive;
            screen_source.objects.Add(event_pickup);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            EnemiesList(room);
        }

        public override void EnterRoom()
        {
            // draw all enemies
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.ActivateDraw();
                    u.body.Mass = 100000f;
                }
            );
        }

        public override void InitialSpawn(Room room)
        {
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }

            active = true;
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            enemies.ForEach(
                (Updatable u) =>
                {
                    u.Activate();
                    (u as Enemy).RecalculateStats();
                }
            );
            screen_source.current_room.Lock();

            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f, 0);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Gated on active, so nothing moves before InitialSpawn or after TriggerSuccess. The
            // timestamp is reset before anyone is moved, so the next interval counts from this
            // shift.
            if (active && uber_Misc.has_time_expired(shift_cooldown, last_shift_time, time))
            {
                last_shift_time = time.gameTime;
                // Despite its name, this list holds players and enemies alike.
                List<Updatable> players = screen_source.current_room.GetAllObjects(UpdatableType.Player, UpdatableType.Enemy);
                foreach (Updatable u in players)
                {
                    // Objects flagged remove_me or lacking a body are skipped. Each of the others
                    // is placed independently at its own RandomPointInRoom(1.5f).
                    if (u.remove_me == false && u.body != null)
                    {
                        u.body.Position = screen_source.current_room.RandomPointInRoom(1.5f);
                        // Shake, fade and Jump2Target run inside the loop, once per moved object
                        // rather than once per shift.
                        screen_source.TriggerCameraShake(5f, 0.5f, true);
                        screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, DataLoader.UI_white_pixel, uber_Misc.ApplyAlpha(Constants.RUNE_COLORS[9], 128), 0);
                        screen_source.Camera.Jump2Target();
                    }
                }
            }
        }

        public override void TriggerSuccess()
        {
            // Detaches and deactivates, which also stops the teleports gated on active in Update.
            afflicted_room.event_handler = null;
            active = false;
            base.TriggerSuccess();
        }

        // condition to fulfill
        public override bool MidJudge()
        {
            if (afflicted_room.enemies.Count == 0)
                return true;
            else
                return false;
        }

        // used to put default enemies in the array
        void EnemiesList(Room room)
        {
            spawns = new List<Floor10EnemySpawn>();
            // add the enemies
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.NoviceEntropyMage, 4, 4));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.JourneymanEntropyMage, 4, 2));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.MasterEntropyMage, 4, 1));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.UnstableVoidling, 4, 1));
            spawns.Add(new Floor10EnemySpawn(Enums.MasterEnemyList.BanditKing, 2, 1));

            SpawnEnemies(room);
        }
    }
}
