/*
 * Runs a fire event room. A pickup placed in the room starts the event when the player touches it:
 * the room's enemies are activated and recalculated, the room locks and a trigger sound plays.
 * While the event is active, Update repeatedly shoots an ownerless mini-meteor spell at random
 * room points. MidJudge reports true once the room has no enemies left. TriggerSuccess stops the
 * meteors and detaches the handler from its room before calling the base. Generic_Event_Pickup is
 * the pickup that turns player contact into the handler's InitialSpawn call.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Krypton.Lights;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using System;
using System.Collections.Generic;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Enemies;
using System.Linq.Expressions;

namespace Runers.Objects
{
    public class Floor10Fire_Handler : EventRoomHandler
    {
        /// <summary>
        /// Meteor timer state; .3 is the wait passed to has_time_expired between shots.
        /// </summary>
        TimeSpan last_meteor_time = TimeSpan.Zero;
        float meteor_cooldown = .3f;
        int trigger_sound = -1;


        Spells.Spell_Floor10MiniMeteor meteor;
        public Floor10Fire_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomFloor10FireName;
            event_description = GameText.EventRoomFloor10FireDescription;
            event_icon = DataLoader.rune_fire;

            // The pickup starts Inactive. Its Update emits the glow only while Active, and its
            // collision handler starts the event.
            Generic_Event_Pickup pick = new Generic_Event_Pickup(this, -1);
            pick.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot(0f));
            pick.active = ActiveState.Inactive;
            screen_source.objects.Add(pick);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");
            // EnemiesList fills spawns and spawns the enemies at construction, before the player
            // enters.
            EnemiesList(room);

            // One ownerless spell instance is reused for every meteor shot.
            meteor = Spell.CreateOwnerlessSpell(458, UpdatableType.Destructible, room.screen_source, -1) as Spells.Spell_Floor10MiniMeteor;

        }
        public override void EnterRoom()
        {
            // On entry, enemies are made drawable and given a mass of 100000, so they are hard to
            // push, but they are activated only in InitialSpawn.
            List<Updatable> temp = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            temp.ForEach(delegate(Updatable u)
                        {
                            u.ActivateDraw();
                            u.body.Mass = 100000f;
                        });
        }
        public override void InitialSpawn(Room room)
        {
            // Sets the player's flag to whether HP is full at the moment the event starts.
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }

            // active gates meteor firing in Update.
            active = true;

            List<Updatable> temp = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            // Every object of UpdatableType.Enemy is assumed to be an Enemy for the stat
            // recalculation.
            temp.ForEach(delegate(Updatable u) { u.Activate(); (u as Enemy).RecalculateStats(); });

            screen_source.current_room.Lock();
            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, .1f, 0);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            // Meteors fire only while active, each one aimed at RandomPointInRoom(.4f).
            if (active && uber_Misc.has_time_expired(meteor_cooldown, last_meteor_time, time))
            {
                last_meteor_time = time.gameTime;

                meteor.Shoot(screen_source.current_room.RandomPointInRoom(.4f));
            }
        }
        public override void TriggerSuccess()
        {
            // Marks the shared meteor spell with remove_if_no_bullets_or_owner and clears active,
            // so Update stops firing.
            meteor.remove_if_no_bullets_or_owner = true;

            afflicted_room.event_handler = null;
            active = false;
            base.TriggerSuccess();
        }

        public override bool MidJudge()
        {
            // Returns true only when the afflicted room's enemy list is empty; with one enemy left
            // it stays false.
            if (afflicted_room.enemies.Count == 0)
            {
                return true;
            }
            return false;
        }
        private void EnemiesList(Room room)
        {
            // Each entry pairs an enemy kind with the two counts passed to Floor10EnemySpawn, and
            // SpawnEnemies then works from this list.
            spawns = new List<Floor10EnemySpawn>();

            spawns.Add(new EventRoomHandler.Floor10EnemySpawn(MasterEnemyList.NoviceFireMage, 4, 4));
            spawns.Add(new EventRoomHandler.Floor10EnemySpawn(MasterEnemyList.JourneymanFireMage, 4, 2));
            spawns.Add(new EventRoomHandler.Floor10EnemySpawn(MasterEnemyList.MasterFireMage, 4, 1));
            spawns.Add(new EventRoomHandler.Floor10EnemySpawn(MasterEnemyList.FlameVoidling, 1, 1));
            spawns.Add(new EventRoomHandler.Floor10EnemySpawn(MasterEnemyList.FlameHunter, 2, 1));
            spawns.Add(new EventRoomHandler.Floor10EnemySpawn(MasterEnemyList.FireSpirit, 2, 1));
            spawns.Add(new EventRoomHandler.Floor10EnemySpawn(MasterEnemyList.FireKnight, 1, 1));

            SpawnEnemies(room);
        }
    }
    /// <summary>
    /// A pickup tied to one EventRoomHandler, used for room bounds, the event icon, the trigger
    /// particle and starting the event.
    /// </summary>
    public class Generic_Event_Pickup : EventHandlerPickup
    {
        public int glow_particle;

        EventRoomHandler handler_source;

        public Generic_Event_Pickup(EventRoomHandler handler_source, int unique_id_override)
            : base(handler_source, unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = handler_source.screen_source;
            spell_pickup = true;
            this.handler_source = handler_source;
        }
        public override void CreatePhysicalObject(Vector2 position)
        {
            // Without a screen nothing is created. Otherwise the body is moved to a random room
            // point if it lies outside the room bounds with a margin of 3, and then the glow is
            // registered and the icon placed at the final position.
            if (screen_source != null)
            {
                CreatePhysicalObjectEventHandler(position);

                if (!handler_source.afflicted_room.InsideRoomBounds(body.Position, 3f))
                {
                    body.Position = handler_source.afflicted_room.RandomPointInRoom(3f);
                }

                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/stasis_rune", ParticleDepth.UnderObjects);
                handler_source.CreateEventIconImage(body.Position);
            }
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Player contact calls InitialSpawn(null), which Floor10Fire_Handler's version does
            // not use, then moves the icon, fires the handler's particle and removes the pickup.
            if (b.Body.UserData is Player)
            {
                handler_source.InitialSpawn(null);
                handler_source.MoveEventIconImage();
                screen_source.TriggerPEMParticle(handler_source.particle_trigger, MyPositionInPixels);
                Die();
            }

            // The return value tells Farseer whether the contact collides physically: true only
            // for categories 1, 5, 7 or All.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }

            return false;

        }
        public override void Update(RunersTime time)
        {
            // Base Update is not called; the glow particle is triggered each frame only while
            // Active.
            if (active == ActiveState.Active)
            {
                screen_source.TriggerPEMParticle(glow_particle, MyPositionInPixels);
            }
        }
    }
}
