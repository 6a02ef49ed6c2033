/*
 * Runs a timed eruption event in which the player must clear a group of warlocks without touching
 * fire too often. The constructor empties the room, adds an inactive event pickup and sets up a
 * 60-second blue time bar. InitialSpawn locks the room, flashes the screen, spawns seven to ten
 * warlocks depending on level, and schedules molten walls along the room's edges over three
 * seconds plus six molten lakes. It also buffs the player and freezes the controls until a script
 * step at three seconds restores them. Molten lakes and TouchFlame both raise flamesTouched.
 * MidJudge fails the event at three touches or on timeout, and returns true once the room has no
 * enemies.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Framework;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using static Runers.Utilities.BossHandler;
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects
{
    public class Eruption_Handler : EventRoomHandler
    {
        /// <summary>
        /// Event length in seconds, also used as the time bar's maximum.
        /// </summary>
        float TIME = 60f;
        /// <summary>
        /// Time of the last touch counted by TouchFlame.
        /// </summary>
        TimeSpan last_fire_touch_time = TimeSpan.Zero;
        int trigger_sound = -1;

        /// <summary>
        /// Public sound handle, played for both walls and lakes.
        /// </summary>
        public int s_molten_wall_spawn;

        /// <summary>
        /// Shared touch counter. Eruption_MoltenLake increments it directly, and TouchFlame
        /// increments it with a half-second spacing. Three touches fail the event.
        /// </summary>
        public int flamesTouched;

        int particle_molten_create;

        public Eruption_Handler (Room room) : base (room)
        {
            event_name = GameText.EventRoomEruptionName;
            event_description = GameText.EventRoomEruptionDescription;
            event_icon = DataLoader.event_eruption_pickup;

            //remove all enemies in the room

            List<Updatable> enemies = room.GetAllObjects(UpdatableType.Enemy);
            // Enemies and destructibles are flagged for removal and have their bodies disposed at
            // once, so the room starts empty.
            enemies.ForEach((u) => {
                u.remove_me = true;
                u.body.Dispose();
            });
            List<Updatable> dests = room.GetAllObjects(UpdatableType.Destructible);
            dests.ForEach((u) => {
                u.remove_me = true;
                u.body.Dispose();
            });

            Generic_Event_Pickup pickup = new Generic_Event_Pickup(this, -1);
            pickup.CreatePhysicalObject(afflicted_room.GetCenterOrRandomSpot());
            // Unlike the arena pickup, this one is added inactive.
            pickup.active = ActiveState.Inactive;

            screen_source.objects.Add(pickup);

            particle_molten_create = screen_source.RegisterPEMParticle("particles/non_spell_xml/fireboss_molten_create");

            trigger_sound = screen_source.RegisterSEMSoundEffect("sfx/events/stasis_trigger");

            s_molten_wall_spawn = screen_source.RegisterSEMSoundEffect("sfx/enemy/fireboss2/molten_wall");

            //set up timebar boss mode

            time_allowed = TIME;

            mode = BossHandlerMode.Timebar;
            bar_color = Color.DodgerBlue;
            boss_max_health = time_allowed;//time per challenge cycle that was generated
            boss_health = boss_max_health;//reduce this when accruing time in a challenge cycle
        }

        public override void EnterRoom()
        {
            screen_source.current_room.Unlock(true);
            return;
        }

        public override void InitialSpawn(Room room)
        {
            active = true;

            screen_source.current_room.Lock();

            //play the orb fizzing sound
            screen_source.PlaySEMSoundEffect(Vector2.Zero, trigger_sound, 0.1f);

            //initiate a fade
            ScriptFunction discharge = (time, data) => {
                // Each call fades in a white pixel tinted by the colour passed as data, at alpha
                // 20, with a fade length of 30.
                screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 30, DataLoader.UI_white_pixel, ((Color)data).ApplyAlpha(20), 0);
            };

            Script shake_fades = new Script();
            // Blue, red and blue flashes at 0, 0.1 and 0.2 seconds.
            shake_fades.AddFunction(discharge, 0f, Color.Blue);
            shake_fades.AddFunction(discharge, 0.1f, Color.Red);
            shake_fades.AddFunction(discharge, 0.2f, Color.Blue);
            screen_source.objects.Add(shake_fades);

            //spawn enemies
            int num_of_enemies = 7;
            // Seven warlocks at levels 1 to 3, eight at 4 to 6, nine at 7 and 8, and ten from
            // level 9 up.
            if (Globals.current_level > 3)
                num_of_enemies++;
            if (Globals.current_level > 6)
                num_of_enemies++;
            if (Globals.current_level > 8)
                num_of_enemies++;

            for (int i = 0; i < num_of_enemies; i++)
            {
                Enemy e = EnemyPackLibrary.SpawnSpecificEnemy(MasterEnemyList.EruptionWarlock, screen_source, -1);
                // Each warlock is readied at the origin with its drops removed, moved to a random
                // free spot away from walls, enemies, destructibles and buff placers, and made
                // visible. It is not activated until the three-second script step.
                e.ReadyGo(Vector2.Zero);
                e.RemoveDrops();
                afflicted_room.FindRandomPlace(e, screen_source.objects, UpdatableType.Wall, UpdatableType.Enemy, UpdatableType.Destructible, UpdatableType.Buffplacer);
                e.ActivateDraw();
            }

            //create molten walls

            List<Vector2> wallpoints = new List<Vector2>();
            List<Vector2> pointset = new List<Vector2>();
            //vertical parts
            wallpoints.AddRange(screen_source.current_room.GetWallPoints(1, 0.6f, 1f));
            wallpoints.AddRange(screen_source.current_room.GetWallPoints(2, 0.6f, 1f));
            //horizontals
            pointset = screen_source.current_room.GetWallPoints(3, 0.6f, 1f);
            pointset.Reverse();
            wallpoints.AddRange(pointset);
            pointset = screen_source.current_room.GetWallPoints(4, 0.6f, 1f);
            pointset.Reverse();
            wallpoints.AddRange(pointset);

            //make it semi random
            uber_Misc.ShuffleList(ref wallpoints);

            Script script = new Script();
            //iterate and create these in the shuffled order
            for (int i = 0; i < wallpoints.Count; i++)
                script.AddFunction(CreateMoltenWallAtPoint, MathHelper.Lerp(0, 3f, ((float)i) / ((float)wallpoints.Count)), wallpoints[i]);

            // Despite the name, it sets disable_controls to false, handing control back. It also
            // activates and recalculates stats for every enemy whose unique_object_id is 131.
            ScriptFunction RemovePlayerControlAndAddBossJuice = (timer, data) => {
                RoomController.MyPlayer().disable_controls = false;
                List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
                enemies.ForEach((u) => {
                    if(u.unique_object_id == 131)
                    {
                        u.Activate();
                        ((Enemy)u).RecalculateStats();
                    }
                });
            };
            script.AddFunction(RemovePlayerControlAndAddBossJuice, 3f);
            screen_source.objects.Add(script);

            //create a script for molted spawn
            Script lakeStart = new Script();
            for (int i = 0; i < 6; i++)
            {
                // Six lakes are scheduled at 0, 0.4, 0.8, 1.2, 1.6 and 2.0 seconds.
                lakeStart.AddFunction(CreateMoltenLakeAtPoint, 0.4f * i);
            }
            screen_source.objects.Add(lakeStart);

            //add a buff to player to show the event is on and stuff
            Eruption_Buff be = new Eruption_Buff(RoomController.MyPlayer());
            uber_Misc.ApplyBuffSimple(RoomController.MyPlayer(), be);

            // The event XP is split evenly across the room's enemy list. For example, 700 XP over
            // 7 enemies gives 100 each. An empty list never reaches the division.
            foreach (Enemy e in screen_source.current_room.enemies)
                e.xp += uber_Misc.Round(GetXPToAward() / screen_source.current_room.enemies.Count);

            // Controls are frozen last; the script step at three seconds releases them.
            RoomController.MyPlayer().disable_controls = true;
        }

        //triggered by a script, spawns one molten lake
        void CreateMoltenLakeAtPoint(RunersTime time, object data)
        {
            // The lake is built at the origin and then moved to a random free spot. With duration
            // set to int.MaxValue, it stays until success or failure removes it.
            Eruption_MoltenLake wall = new Eruption_MoltenLake(this, screen_source, Vector2.Zero, -1, null);
            wall.FinalizeSetup();
            afflicted_room.FindRandomPlace(wall, screen_source.objects, UpdatableType.Wall, UpdatableType.Enemy, UpdatableType.Destructible, UpdatableType.Buffplacer);
            wall.duration = int.MaxValue;

            screen_source.objects.Add(wall);

            screen_source.PlaySEMSoundEffect(wall.body.Position, s_molten_wall_spawn, 0.1f);
        }

        //triggered by a script, spawns a molten wall at the given point
        void CreateMoltenWallAtPoint(RunersTime time, object data)
        {
            // The point is in physics units, so it is converted to display units for the particle.
            screen_source.TriggerPEMParticle(particle_molten_create, ConvertUnits.ToDisplayUnits((Vector2)data));

            // Each wall is created directly at its scheduled point with duration int.MaxValue.
            Eruption_BuffPlacer wall = new Eruption_BuffPlacer(this, (Vector2)data, -1, null);
            wall.FinalizeSetup();
            wall.duration = int.MaxValue;

            screen_source.objects.Add(wall);

            screen_source.PlaySEMSoundEffect(wall.body.Position, s_molten_wall_spawn, 0.1f);
        }

        public override void TriggerSuccess()
        {
            //remove buffs
            RoomController.MyPlayer().buffs.RemoveAll(b => b.unique_object_id == 349);
            // Detaching the handler and clearing active ends the event before cleanup.
            afflicted_room.event_handler = null;
            active = false;

            //remove walls and lakes that were spawned by the event
            List<Updatable> buffs = screen_source.current_room.GetAllObjects(UpdatableType.Buffplacer);
            // Buff placers with unique_object_id 83 or 82 are cleaned up and removed, along with
            // the player buffs whose id is 349.
            buffs.ForEach((u) => {
                if(u.unique_object_id == 83 || u.unique_object_id == 82)
                {
                    u.CleanBody();
                    u.remove_me = true;
                }
            });

            screen_source.current_room.Unlock(false);

            screen_source.ScreenManager.AddScreen(new PopupPrizePanel(screen_source, PopupPrizePanel.PrizeMode.EventComplete, event_name));
            
            base.TriggerSuccess();
        }

        public override void TriggerFailure()
        {
            //remove buffs
            RoomController.MyPlayer().buffs.RemoveAll(b => b.unique_object_id == 349);
            afflicted_room.event_handler = null;
            active = false;
            // A failed eruption also clears the player's flawless_attempt flag.
            RoomController.MyPlayer().flawless_attempt = false;

            //remove walls and lakes that were spawned by the event
            List<Updatable> buffs = screen_source.current_room.GetAllObjects(UpdatableType.Buffplacer);
            buffs.ForEach((u) => {
                if (u.unique_object_id == 83 || u.unique_object_id == 82)
                {
                    u.CleanBody();
                    u.remove_me = true;
                }
            });

            screen_source.current_room.Unlock(false);

            //remove the event's warlocks
            List<Updatable> enemies = screen_source.current_room.GetAllObjects(UpdatableType.Enemy);
            // Any enemies with unique_object_id 131 are removed without dying.
            enemies.ForEach((u) => {
                if (u.unique_object_id == 131)
                {
                    u.CleanBody();
                    u.remove_me = true;
                }
            });
            
            base.TriggerFailure();
        }

        public override bool MidJudge()
        {
            // Timeout calls TriggerFailure but does not return, so the remaining checks still run
            // in the same call.
            if (uber_Misc.has_time_expired(TIME, start_time, screen_source.time))
            {
                TriggerFailure();
            }

            // True is returned as soon as the afflicted room has no enemies, before the touch
            // limit is checked.
            if (afflicted_room.enemies.Count == 0)
                return true;

            // The third counted touch fails the event.
            if (flamesTouched >= 3)
                TriggerFailure();

            return false;
        }

        public override void DrawUI()
        {
            if (active)
            {
                uber_Misc.DrawTextFast(screen_source.ScreenManager.SpriteBatch, screen_source.ScreenManager.Fonts.StringText, flamesTouched.ToString() + "/" + 3, new Vector2(680, 120), HAlign.Left, Color.White);
            }
        }

        public void TouchFlame()
        {
            // A touch counts only after 0.5 seconds have passed since the last counted touch, so
            // repeated contacts within that window add one at most.
            if (uber_Misc.has_time_expired(0.5f, last_fire_touch_time, screen_source.time))
            {
                flamesTouched++;
                last_fire_touch_time = screen_source.time.gameTime;
            }
        }
    }
}
