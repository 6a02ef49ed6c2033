/*
 * Runs an air event room. The constructor places an inactive event pickup, spawns a list of air
 * enemies and creates an ownerless spell that serves as the source for cloud placers. InitialSpawn
 * wakes the enemies, adds three clouds with random destinations and locks the room. Update then
 * steers each cloud toward its destination. The event succeeds once MidJudge sees no enemies left,
 * and TriggerSuccess kills every cloud placer and detaches the handler.
 */
using System.Collections.Generic;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.Objects
{
    /// <summary>
    /// Pairs a cloud placer with the point it is drifting toward; target stays at zero until
    /// InitialSpawn assigns a random point.
    /// </summary>
    class Floor10AirCloudStruct
    {
        public Spell_Floor10NacreoussClouds_Buff_Placer cloud;
        public Vector2 target = Vector2.Zero;
    }

    public class Floor10Air_Handler : EventRoomHandler
    {
        Spell_Floor10NacreoussClouds spell;
        List<Floor10AirCloudStruct> clouds;
        int trigger_sound = -1;

        public Floor10Air_Handler(Room room)
            : base(room)
        {
            event_name = GameText.EventRoomFloor10AirName;
            event_description = GameText.EventRoomFloor10AirDescription;

            event_icon = DataLoader.rune_air;

            Generic_Event_Pickup gep = new Generic_Event_Pickup(this, -1);
            gep.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot());
            
            gep.active = ActiveState.Inactive;
            screen_source.objects.Add(gep);

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");
            EnemiesList(room);
            // The clouds use this spell as their source, so it must exist before InitialSpawn
            // builds them.
            spell = Spell.CreateOwnerlessSpell(460, UpdatableType.Destructible, room.screen_source) as Spell_Floor10NacreoussClouds;
            clouds = new List<Floor10AirCloudStruct>();

        }


        public override void EnterRoom()
        {
            List<Updatable> en = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            en.ForEach(u => {
                u.ActivateDraw();
                // A mass of 100000 makes these enemies very hard to move with applied forces.
                u.body.Mass = 100000;
            });
        }

        public override void InitialSpawn(Room room)
        {
            // The flag is set only when the player starts the event at full health, e.g. 100 of
            // 100 HP; any HP lost clears it.
            if (RoomController.MyPlayer().current_hp == RoomController.MyPlayer().max_hp)
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = true;
            }
            else
            {
                RoomController.MyPlayer().activateNorlanorFlustersCheck = false;
            }




            active = true;
            for (int i = 0; i < 3; i++)
            {
                // Each cloud is loaded and finalized before it joins the screen objects. Its first
                // target is drawn independently of its spawn point.
                Spell_Floor10NacreoussClouds_Buff_Placer cloud1 = new Spell_Floor10NacreoussClouds_Buff_Placer(spell, screen_source.current_room.RandomPointInRoom(), -1, null);
                cloud1.LoadContent();
                cloud1.FinalizeSetup();
                screen_source.objects.Add(cloud1);

                Floor10AirCloudStruct test = new Floor10AirCloudStruct();
                test.cloud = cloud1;
                test.target = screen_source.current_room.RandomPointInRoom();
                clouds.Add(test);
            }


            List<Updatable> en = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            en.ForEach(u =>
            {
                u.Activate();
                (u as Enemy).RecalculateStats();
            });

            screen_source.current_room.Lock();
            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f);
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            for (int i = 0; i < clouds.Count; i++)
            {
                if (clouds[i].cloud != null && clouds[i].cloud.body != null)
                {
                    // A cloud within 0.5 units of its target picks a new random point, so the
                    // clouds keep wandering.
                    if (Vector2.Distance(clouds[i].cloud.body.Position, clouds[i].target) < 0.5f)
                    {
                        clouds[i].target = screen_source.current_room.RandomPointInRoom();
                    }


                    // The position is set directly each update, stepping by 0.046 times the vector
                    // toward the target rather than using forces.
                    clouds[i].cloud.body.Position += uber_Misc.GetVectorToVector(clouds[i].cloud.body.Position, clouds[i].target) * 0.046f;
                }
            }


        }

        public override void TriggerSuccess()
        {

            // This kills every cloud placer on the screen, not only the three tracked in clouds.
            screen_source.objects.FindAll(f => f is Spell_Floor10NacreoussClouds_Buff_Placer).ForEach(a => (a as Spell_Floor10NacreoussClouds_Buff_Placer).Die());

            afflicted_room.event_handler = null;

            active = false;

            base.TriggerSuccess();
        }

        public override bool MidJudge()
        {
            // Success rests only on the room's enemy list: a count of 0 returns true, and 1 or
            // more returns false.
            if (afflicted_room.enemies.Count == 0)
            {
                return true;
            }

            return false;
        }

        void EnemiesList(Room room)
        {
            // Replaces the spawn list with five entries from the master enemy list, then spawns
            // them into the room.
            spawns = new List<Floor10EnemySpawn>();
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.NoviceAirMage, 4, 4));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.JourneymanAirMage, 4, 2));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.MasterAirMage, 4, 1));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.EssenceOfAir, 3, 1));
            spawns.Add(new Floor10EnemySpawn(MasterEnemyList.WindHunter, 2, 1));

            SpawnEnemies(room);


        }

    }

}
