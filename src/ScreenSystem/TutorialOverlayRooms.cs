/*
 * Runs the rooms tutorial as an overlay of eight slides, numbered 0 to 7, all keyed on
 * current_slide. Draw paints the arrows and info boxes for the current slide. Update keeps the
 * player at full health and, on slide 5, emits the three doorway particles. LoadNextSlide prepares
 * the world for the slide about to appear and only then advances current_slide: it spawns hazards,
 * a room aura, a stasis event, a light and stairs. The light field is shared between slides 5 and
 * 6, so slides must be entered in order.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Runers;
using Runers.Objects;
using Runers.Objects.Buffs;
using UberLibrary;

using Runers.Utilities;
using ProjectMercury;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using Krypton;
using Krypton.Lights;
namespace Runers.ScreenSystem {
    public class TutorialOverlayRooms : TutorialGameOverlayScreen {
        /// <summary>
        /// Created when slide 5 is entered and cleaned up when slide 6 is entered; it is still null
        /// before slide 5, so the slide 6 setup depends on slide 5 having run.
        /// </summary>
        private Updatable light;

        public TutorialOverlayRooms(ScreenManager sm, PhysicsGameScreen source) : base(sm, source) {
            // With slides numbered 0 to 7, the eighth advance produces next_slide 8, which is
            // greater than total_slides and ends the tutorial.
            total_slides = 7;
        }


        public override void Draw(GameTime gameTime) {
            base.Draw(gameTime);

            // Draws in virtual resolution coordinates through the transformation matrix; every
            // slide branch below must stay between this Begin and the End call after the branches.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            // Each slide is a separate if with its own hard-coded screen positions; only the
            // branch matching current_slide draws.
            if (current_slide == 0) {
                DrawArrow(new Vector2(90, 600), new Vector2(90, 680));
                DrawInfoBox(true, new Rectangle(490, 200, 300, 0), "Welcome to the " + uber_Misc.ColorText(Color.Yellow, GetTutorialName(Enums.TutorialID.Rooms)) + " tutorial!" + Environment.NewLine + Environment.NewLine + "This tutorial will teach you some basic things about rooms and what you may find in them.");
                DrawInfoBox(false, new Rectangle(50, 400, 100, 0), "Press " + uber_Misc.ColorText(Color.Yellow, exit_key.ToString()) + " to quit");
            }
            if (current_slide == 1) {
                // The arrows point at y 285 and 525, next to the fire and ice hazards that
                // LoadNextSlide spawns at screen x 1000 when entering slide 1.
                DrawArrow(new Vector2(730, 285), new Vector2(950, 285));
                DrawArrow(new Vector2(730, 525), new Vector2(950, 525));
                DrawInfoBox(true, new Rectangle(290, 310, 220, 280), true, "Hazards are obstacles that affect you negatively if you stand on them. Use hazards to outmaneuver enemies, or you can knock enemies on to them.");
                DrawInfoBox(false, new Rectangle(590, 250, 150, 70), true, "Fire hazards burn you");
                DrawInfoBox(false, new Rectangle(590, 490, 150, 70), true, "Ice hazards slow you");
            }
            if (current_slide == 2) {
                DrawInfoBox(true, new Rectangle(490, 200, 300, 280), false, "Try stepping on the hazards. The fire hazard will not hurt you in the tutorial.");
            }
            if (current_slide == 3) {
                DrawInfoBox(true, new Rectangle(490, 200, 300, 280), false, "Room auras are buffs that are applied to everyone in the room and are always active. Room auras can modify rune levels, move speed, bullet speed, and many other stats. They are randomly generated and their potency increases on higher difficulties and lower floors.");
            }
            if (current_slide == 4) {
                DrawArrow(new Vector2(900, 400), new Vector2(700, 400));
                DrawInfoBox(true, new Rectangle(900, 310, 320, 280), true, "Some rooms are event rooms, that generally have a special trigger in the center of the room. Simply touch the pickup to activate the event. As you complete events you earn experience, and if you win the event you get a permanent stat increase." + DOUBLELINE + "You can hover over an event icon to learn more about it.");
            }
            if (current_slide == 5) {
                DrawInfoBox(true, new Rectangle(300, 280, 230, 280), true, "Adjacent rooms that have events, room auras, or bosses will emit a particle in their doorway. This is to let you know the room you are going in to is potentially dangerous.");
                // The label box at x 900 is padded with repeated DOUBLELINE gaps so its three
                // labels sit beside the particles Update emits at y 270, 370 and 470.
                DrawInfoBox(false, new Rectangle(900, 220, 150, 280), true, Environment.NewLine + "Room Aura" + DOUBLELINE + DOUBLELINE + DOUBLELINE + "Event Room" + DOUBLELINE + DOUBLELINE + DOUBLELINE + "Boss Room" + DOUBLELINE);
            }
            if (current_slide == 6) {
                // The arrow ends at x 1050, just short of the stairs placed at screen x 1100 when
                // slide 6 is entered.
                DrawArrow(new Vector2(700, 400), new Vector2(1050, 400));
                DrawInfoBox(true, new Rectangle(390, 250, 300, 220), true, "These are stairs." + DOUBLELINE + "A random room in each floor will contain the way down to the next floor. Upon transitioning between floors, you have to option to save and exit the game to resume at a later time. You can only save progress to continue during floor transitions and each in-progress game can only be loaded once. Touch the stairs to complete the tutorial.");
            }
            if (current_slide == 7) {
                DrawInfoBox(true, new Rectangle(530, 100, 240, 200), false, "");
            }

            ScreenManager.SpriteBatch.End();


        }
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen) {
            // Passes false for focus and covered regardless of the real arguments, so the base
            // update always runs as if the overlay is focused and uncovered.
            base.Update(gameTime, false, false);
            // Health is refilled every frame, which is why the slide 2 text can promise that the
            // fire hazard will not hurt.
            RoomController.MyPlayer().current_hp = RoomController.MyPlayer().max_hp;
            // Runs every frame of slide 5 while the game window is active. The angle 4.712389 is
            // 3π/2 radians (270 degrees), and it is set on each emitter before triggering. The
            // aura particle has two emitters, indices 0 and 1; the event and boss particles use
            // only index 0.
            if (current_slide == 5 && ScreenManager.Game.IsActive) {
                (screen_source.GetPEMEmitter(screen_source.adjacent_room_buff_particle)[0] as LineEmitter).Angle = 4.712389f;
                (screen_source.GetPEMEmitter(screen_source.adjacent_room_buff_particle)[1] as LineEmitter).Angle = 4.712389f;
                // Screen positions are converted to display units so the particles line up with
                // the slide 5 label box drawn at x 900.
                screen_source.TriggerPEMParticle(screen_source.adjacent_room_buff_particle, screen_source.Camera.ConvertScreenToDisplayUnits(new Vector2(900, 270)));
                (screen_source.GetPEMEmitter(screen_source.adjacent_room_event_particle)[0] as LineEmitter).Angle = 4.712389f;
                screen_source.TriggerPEMParticle(screen_source.adjacent_room_event_particle, screen_source.Camera.ConvertScreenToDisplayUnits(new Vector2(900, 370)));
                (screen_source.GetPEMEmitter(screen_source.adjacent_room_boss_particle)[0] as LineEmitter).Angle = 4.712389f;
                screen_source.TriggerPEMParticle(screen_source.adjacent_room_boss_particle, screen_source.Camera.ConvertScreenToDisplayUnits(new Vector2(900, 470)));
            }
        }
        /// <summary>
        /// current_slide still holds the old value here; each branch sets up the slide numbered
        /// next_slide, and the increment at the end makes it current. Example: from slide 3,
        /// next_slide is 4, so the stasis event is prepared and current_slide becomes 4.
        /// </summary>
        public override void LoadNextSlide() {
            int next_slide = current_slide + 1;
            // Entering slide 1 locks controls, waits for a click, puts the player 400 display
            // units left of the room's camera center and clears its momentum, then spawns one fire
            // and one ice hazard.
            if (next_slide == 1) {
                controls_locked = true;
                SetClickForNext(0.25f);
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(400, 0));
                RoomController.players[0].body.ResetDynamics();
                Hazard_Firepit_Large hzf = new Hazard_Firepit_Large(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 275)), -1, null);
                // Each hazard loads its content before it is added to the screen's object list.
                hzf.LoadContent();
                screen_source.objects.Add(hzf);
                Hazard_Icepatch_Large hzi = new Hazard_Icepatch_Large(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 525)), -1, null);
                hzi.LoadContent();
                screen_source.objects.Add(hzi);
                objective = "Click to continue";
            }
            if (next_slide == 2) {
                // Slide 2 unlocks movement so the player can step on the hazards, while blocking
                // the inventory, pause, statistics and map keys.
                SetForbiddenKeys(new Microsoft.Xna.Framework.Input.Keys[] { Globals.key_inventory, Globals.key_pause, Globals.key_statistics, Globals.key_map });
                controls_locked = false;
                waiting_for_click = false;
                SetClickForNext(0.25f);
            }
            if (next_slide == 3) {
                // Buffplacer objects are disposed and flagged with remove_me rather than removed
                // from the list, because removing from screen_source.objects inside this foreach
                // would break the enumeration.
                foreach (Updatable u in screen_source.objects)
                    if (u.updatable_type == UpdatableType.Buffplacer) {
                        u.body.Dispose();
                        u.remove_me = true;
                    }
                // Adds aura id 65 at level 5. The [0] lookups below read the first entries, which
                // are the ones just added only if both room lists were empty beforehand.
                screen_source.current_room.room_buffs_ids.Add(65);
                screen_source.current_room.room_buff_levels.Add(5);
                // When CreateSpecificRoomBuff returns null, no aura is added, but the id and level
                // stay in the room lists.
                Buff room_buff = Buff.CreateSpecificRoomBuff(screen_source.current_room.room_buffs_ids[0]);
                if (room_buff != null) {
                    // A deep copy of the master buff entry is taken, so applying the level 5 power
                    // function does not alter the shared master list.
                    room_buff.buff_data = MasterSpellObject.master_buff_list[room_buff.buff_data.unique_object_id].DeepCopy();
                    room_buff.buff_data.power_level_apply_function(room_buff.buff_data, screen_source.current_room.room_buff_levels[0]);
                    screen_source.current_room.room_buffs.Add(room_buff);
                }
            }
            // Slide 4 clears the aura demonstrated on slide 3, resets the player's position, locks
            // controls and installs a Stasis_Handler as the room's event handler. It then
            // activates the Stasis_Pickup; Find returns null if the room has none, so one must
            // exist here.
            if (next_slide == 4) {
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(400, 0));
                RoomController.players[0].body.ResetDynamics();
                screen_source.current_room.room_buffs.Clear();
                controls_locked = true;
                Stasis_Handler handler = new Stasis_Handler(screen_source.current_room);
                screen_source.current_room.event_handler = handler;
                screen_source.objects.Find(u => u is Stasis_Pickup).Activate();
            }
            if (next_slide == 5) {
                // Slide 5 detaches the event handler before killing the pickup, then adds a light
                // at the screen position of the Event Room label.
                screen_source.current_room.event_handler = null;
                screen_source.objects.Find(u => u != null && u is Stasis_Pickup).Die();
                light = new Script();
                light.LoadLight(screen_source, screen_source.mLightTexture, 250, Microsoft.Xna.Framework.Color.White, 1f, 1f, ShadowType.Illuminated, true);
                light.light.Position = screen_source.Camera.ConvertScreenToDisplayUnits(new Vector2(900, 370));
                // screen_source is assigned after LoadLight, which already receives the screen as
                // an argument.
                light.screen_source = screen_source;
            }
            if (next_slide == 6) {
                // The slide 5 light is removed first; then the player is reset, controls are
                // locked and stairs are spawned at screen x 1100, where the slide 6 arrow points.
                light.CleanLight();
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(400, 0));
                RoomController.players[0].body.ResetDynamics();
                SetClickForNext(0.25f);
                objective = "Click to continue";
                controls_locked = true;
                Stairs st = new Stairs(screen_source, -1);
                // The stairs body is positioned after construction, using world coordinates
                // converted from the screen point.
                st.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400));
                screen_source.objects.Add(st);
            }
            if (next_slide == 7) {
                // The last slide stops waiting for a click and unlocks controls; the objective
                // tells the player to finish by touching the stairs.
                waiting_for_click = false;
                objective = "Touch the stairs to complete the tutorial";
                controls_locked = false;
            }
            // current_slide is still incremented after TutorialDone.
            if (next_slide > total_slides) {
                TutorialDone();
            }
            current_slide++;
        }

    }
}
