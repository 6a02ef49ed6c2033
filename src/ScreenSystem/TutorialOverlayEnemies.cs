/*
 * Runs a thirteen-slide tutorial (slides 0 to 12) over a live game screen about destructibles,
 * enemies and pickups. LoadNextSlide prepares the slide being entered: it spawns rocks or rats,
 * moves the player, locks or unlocks controls and sets the objective text. Update watches
 * screen_source.objects on the play slides and calls LoadNextSlide once that slide's objective is
 * met. The other slides advance through the base class's click handling. Update and Draw share
 * last_object_processed and last_object_position, so that a drop is attached only once and the
 * next slide's arrow can point at where that drop appeared.
 */
using System;
using System.Linq;
using System.Text;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Objects;
using Runers.Objects.Spells;



namespace Runers.ScreenSystem
{
    public class TutorialOverlayEnemies : TutorialGameOverlayScreen
    {
        public TutorialOverlayEnemies(ScreenManager sm, PhysicsGameScreen source)
            : base(sm, source)
        {
            // Slides are numbered 0 through 12, and LoadNextSlide ends the tutorial when asked to
            // move to slide 13.
            total_slides = 12;
        }

        public override void Draw(GameTime gameTime)
        {
            // always call the base
            base.Draw(gameTime);

            // We check which slide we're on and we do the according draw

            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            // These are separate ifs, but at most one of them matches because current_slide holds
            // a single value.
            if (current_slide == 0)
            {
                DrawArrow(new Vector2(90, 600), new Vector2(90, 680));
                DrawInfoBox(true, new Rectangle(490, 200, 300, 0), "Welcome to the " + UberLibrary.uber_Misc.ColorText(Color.Yellow, "Enemies, Objects, and Items") + " tutorial!" + Environment.NewLine + Environment.NewLine + "This tutorial will teach you about destructibles, enemies, and pickups.");
                DrawInfoBox(false, new Rectangle(50, 400, 100, 0), "Press " + UberLibrary.uber_Misc.ColorText(Color.Yellow, exit_key.ToString()) + " to quit");
            }
            if (current_slide == 1)
            {
                // The three arrows end just short of the screen points (1000,275), (1100,400) and
                // (1000,525) where LoadNextSlide placed the three rocks for slide 1.
                DrawArrow(new Vector2(700, 400), new Vector2(990, 275));
                DrawArrow(new Vector2(700, 400), new Vector2(1100, 400));
                DrawArrow(new Vector2(700, 400), new Vector2(990, 525));
                DrawInfoBox(true, new Rectangle(390, 300, 300, 200), true, "These are destructibles." + DOUBLELINE + "Destructibles come in various forms, and are just obstacles in the room that can be destroyed. You can take cover behind them or just blow them up." + DOUBLELINE + "Destructibles have a small chance to drop Runes and Healthpacks.");
            }
            if (current_slide == 2)
            {
                // The even slides from 2 to 12 are the play slides, where the player acts and
                // Update checks for progress; each draws a box with no text argument.
                DrawInfoBox(true, new Rectangle(530, 100, 240, 200));
            }
            if (current_slide == 3)
            {
                // last_object_position was captured on slide 2 from the last remaining
                // destructible, so the arrow points to where that rock stood.
                DrawArrow(new Vector2(700, 400), last_object_position);
                DrawInfoBox(true, new Rectangle(530, 300, 240, 200), true, "A healthpack dropped!" + DOUBLELINE + "Picking up healthpacks restore your life. You can not exceed your maximum life.");

            }
            if (current_slide == 4)
            {
                DrawInfoBox(true, new Rectangle(530, 100, 240, 200));
            }
            if (current_slide == 5)
            {
                DrawArrow(new Vector2(700, 400), new Vector2(990, 275));
                DrawArrow(new Vector2(700, 400), new Vector2(1100, 400));
                DrawArrow(new Vector2(700, 400), new Vector2(990, 525));
                DrawInfoBox(true, new Rectangle(440, 260, 300, 200), true, "These are enemies." + DOUBLELINE + "Enemies come in various forms, and will try to kill you. These rats are relatively harmless, but will attempt to bite you. Some enemies will be large, small, fast, slow, or cast very deadly spells." + DOUBLELINE + "Enemies have a small chance to drop Runes and Healthpacks.");
            }
            if (current_slide == 6)
            {
                DrawInfoBox(true, new Rectangle(530, 100, 240, 200));
            }
            if (current_slide == 7)
            {
                // The box goes to the side of the screen away from the dropped rune. For a rune at
                // (300,500), X < 640 gives x 800 and Y >= 360 gives y 200, so the box sits at
                // (800,200).
                Rectangle infoBox = new Rectangle(last_object_position.X < 640f ? 800 : 280, last_object_position.Y < 360f ? 400 : 200, 230, 200);
                // The arrow starts at the box centre, which is (915,300) for the 230x200 box in
                // the example above.
                DrawArrow(new Vector2(infoBox.Center.X, infoBox.Center.Y), last_object_position);
                DrawInfoBox(true, infoBox, true, "A Speed Rune dropped!" + DOUBLELINE + "Picking up runes adds them to your inventory. Runes can be used for creating and upgrading spells in your loadout. This is further explained in the " + UberLibrary.uber_Misc.ColorText(Color.Yellow, "Basic Spells") + " tutorial.");
            }
            if (current_slide == 8)
            {
                DrawInfoBox(true, new Rectangle(530, 100, 240, 200));
            }
            if (current_slide == 9)
            {
                // The champion rat is spawned at screen point (1100,400) on entering slide 9, and
                // this arrow stops just before it.
                DrawArrow(new Vector2(700, 400), new Vector2(1050, 400));
                DrawInfoBox(true, new Rectangle(390, 300, 300, 200), true, "This is a champion." + DOUBLELINE + "Any normal enemy can randomly be a champion. Champions have improved stats. They are tougher, stronger, and faster too. Champions are the only enemies that drop combiners aside from bosses.");
            }
            if (current_slide == 10)
            {
                DrawInfoBox(true, new Rectangle(530, 100, 240, 200));
            }
            if (current_slide == 11)
            {
                // This follows the same placement as slide 7, but with y values of 500 or 100 and
                // a 300-wide box.
                Rectangle infoBox = new Rectangle(last_object_position.X < 640f ? 800 : 280, last_object_position.Y < 360f ? 500 : 100, 300, 200);
                // The arrow starts at height 400 from the box edge nearer the combiner. For a box
                // at x 800 and an object at x 300 it starts at x 800; for a box at x 280 left of
                // the object it starts at x 580.
                DrawArrow(new Vector2(infoBox.X > last_object_position.X ? infoBox.X : infoBox.X + infoBox.Width, 400), last_object_position);
                DrawInfoBox(true, infoBox, true, "A combiner dropped." + DOUBLELINE + "Combiners are used to create double and triple spells. If you have 2 runes you will need a double combiner, if you have 3 runes you will need a triple combiner.");
            }
            if (current_slide == 12)
            {
                DrawInfoBox(true, new Rectangle(530, 300, 240, 200));
            }
            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base receives false for both flags whatever was passed in, so the overlay
            // updates as if it has focus and is not covered.
            base.Update(gameTime, false, false);

            // force full health in this tutorial, except for after the healthpack was dropped
            if (current_slide != 4)
                RoomController.players[0].current_hp = RoomController.players[0].max_hp;
            else
                RoomController.players[0].current_hp = RoomController.players[0].max_hp - 30;

            // Slides 4, 8 and 12 advance once no object of type Pickup is left in
            // screen_source.objects; any pickup still present keeps the slide waiting.
            if (current_slide == 4 || current_slide == 8 || current_slide == 12)
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Pickup) == 0)
                    LoadNextSlide();
            // The enemy's screen position is refreshed every frame, so after the champion is
            // removed last_object_position holds its last position. Slide 11 aims its arrow at
            // that point.
            if (current_slide == 10)
            {
                Updatable enemy = screen_source.objects.Find(u => u.updatable_type == UpdatableType.Enemy);
                // If the enemy has no body, the previous position is kept.
                if (enemy != null && enemy.body != null)
                    last_object_position = screen_source.Camera.ConvertWorldToScreen(enemy.body.Position);
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Enemy) == 0)
                    LoadNextSlide();
            }
            // On the rat slide the last surviving rat is the one that gets the Speed Rune drop.
            // This is why its position is tracked only while exactly one enemy remains.
            if (current_slide == 6)
            {
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Enemy) == 1)
                {
                    // slap a rune drop on the enemy
                    Updatable u = screen_source.objects.Find(u1 => u1.updatable_type == UpdatableType.Enemy);
                    if(u.body!=null)
                        last_object_position = screen_source.Camera.ConvertWorldToScreen(u.body.Position);

                    // last_object_processed was reset on entering slide 5, so the rune entry is
                    // added only once and not again on every frame.
                    if(!last_object_processed)
                    {
                        ((Enemy)u).drop_table.AddEntry(100, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(Runes.Speed));
                        last_object_processed = true;
                    }
                }
                // A count of zero enemies triggers the next slide.
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Enemy) == 0)
                    LoadNextSlide();
            }
            // This mirrors the rat slide. When one destructible remains, it gets a healthpack drop
            // entry and its position is recorded once for slide 3's arrow.
            if (current_slide == 2)
            {
                if (!last_object_processed)
                {
                    if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Destructible) == 1)
                    {
                        Updatable u = screen_source.objects.Find(u1 => u1.updatable_type == UpdatableType.Destructible);
                        ((Destructible)u).drop_table.AddEntry(100, new DropTable.DropFunction(DropTable.DropHealthpack), null);
                        last_object_processed = true;
                        // Unlike the enemy branches, this reads u.body without a null check, and
                        // the position is captured only at the moment the entry is added.
                        last_object_position = screen_source.Camera.ConvertWorldToScreen(u.body.Position);
                    }
                }
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Destructible) == 0)
                    LoadNextSlide();
            }
        }

        /// <summary>
        /// The slide being entered is set up first, and current_slide is only incremented at the
        /// end. So Update and Draw switch to the new slide after its objects and flags exist.
        /// </summary>
        public override void LoadNextSlide()
        {
            int target_slide = current_slide + 1;

            if (target_slide == 1)
            {
                // The player is placed 300 pixels left of the room's camera centre, converted to
                // simulation units. ResetDynamics then clears any motion left over from the
                // previous slide.
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(300, 0));
                RoomController.players[0].body.ResetDynamics();

                controls_locked = true;
                // Rocks are given screen positions that the camera turns into world positions.
                // ClearDropTable follows FinalizeSetup, so the only drop any rock can have is the
                // healthpack entry Update adds on slide 2.
                Destructible_CaveRock16 d = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 275)), -1);
                d.FinalizeSetup();
                d.ClearDropTable();
                d.LoadLight(screen_source, screen_source.mLightTexture, 50.0f, Color.White, 1.0f, 1.0f, ShadowType.Illuminated);
                ScreenManager.Game_Screen.objects.Add(d);
                d = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400)), -1);
                d.FinalizeSetup();
                d.ClearDropTable();
                d.LoadLight(screen_source, screen_source.mLightTexture, 50.0f, Color.White, 1.0f, 1.0f, ShadowType.Illuminated);
                ScreenManager.Game_Screen.objects.Add(d);
                d = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 525)), -1);
                d.FinalizeSetup();
                d.ClearDropTable();
                d.LoadLight(screen_source, screen_source.mLightTexture, 50.0f, Color.White, 1.0f, 1.0f, ShadowType.Illuminated);
                ScreenManager.Game_Screen.objects.Add(d);
            }
            if (target_slide == 2)
            {
                // Entering play: controls are unlocked while the inventory and pause keys stay
                // forbidden. last_object_processed is reset so Update can tag the last rock.
                waiting_for_click = false;
                controls_locked = false;
                SetForbiddenKeys(Globals.key_inventory,Globals.key_pause);
                last_object_processed = false;
                objective = "Destroy all the destructibles to continue";
                RoomController.MyPlayer().DisableShootingViaGCD(1);
            }
            if (target_slide == 3)
            {
               // These are click-through slides: controls are locked and the base's
               // SetClickForNext gets 0.25f.
               SetClickForNext(0.25f);
                last_object_processed = false;
                controls_locked = true;
                objective = "Click to continue";
            }
            if (target_slide == 4)
            {
                waiting_for_click = false;
                controls_locked = false;
                objective = "Pick up the healthpack to continue";
            }
            if (target_slide == 5)
            {
               SetClickForNext(0.25f);
               controls_locked = true;
               objective = "Click to continue";
               RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(300, 0));
               RoomController.players[0].body.ResetDynamics();
               controls_locked = true;
               
               last_object_processed = false;

               // Each rat is loaded before its body position is set, because the position is
               // written to e.body after LoadContent.
               Enemy_Rat e = new Enemy_Rat(screen_source, -1);
               e.LoadContent();
               e.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 275));
               e.ClearDropTable();
               e.FinalizeSetup();
               // The rats are given only Draw | UpdateTexture here. They stay in that state until
               // slide 6 calls Activate on every Enemy in screen_source.objects.
               e.active = Runers.Utilities.Enums.ActiveState.Draw | ActiveState.UpdateTexture;
               screen_source.objects.Add(e);
               e = new Enemy_Rat(screen_source, -1);
               e.LoadContent();
               e.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400));
               e.ClearDropTable();
               e.FinalizeSetup();
               e.active = Runers.Utilities.Enums.ActiveState.Draw | ActiveState.UpdateTexture;
               screen_source.objects.Add(e);
               e = new Enemy_Rat(screen_source, -1);
               e.LoadContent();
               e.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 525));
               e.ClearDropTable();
               e.FinalizeSetup();
               e.active = Runers.Utilities.Enums.ActiveState.Draw | ActiveState.UpdateTexture;
               screen_source.objects.Add(e);
            }
            if (target_slide == 6)
            {
               objective = "Kill all the rats to continue";
                waiting_for_click = false;
                controls_locked = false;
                SetForbiddenKeys(Globals.key_inventory,Globals.key_pause);
                RoomController.MyPlayer().DisableShootingViaGCD(1);
                // Every Enemy-type object in the list is activated, which here means the three
                // rats spawned for slide 5.
                foreach (Updatable u in screen_source.objects)
                {
                    if (u.updatable_type == UpdatableType.Enemy)
                        u.Activate();

                }
            }
            if (target_slide == 7)
            {
                controls_locked = true;
                objective = "Click to continue";
                SetClickForNext(0.25f);
            }
            if (target_slide == 8)
            {
                objective = "Pick up the Speed Rune to continue";
                waiting_for_click = false;
                controls_locked = false;
                SetForbiddenKeys(Globals.key_inventory, Globals.key_pause);
            }
            if (target_slide == 9)
            {
                // The player is moved 400 pixels left of the camera centre, farther than the 300
                // used for the rocks and rats. Room buffs are cleared before the champion appears.
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(400, 0));
                RoomController.players[0].body.ResetDynamics();
                screen_source.current_room.room_buffs.Clear();
                controls_locked = true;
                Enemy_Rat e = new Enemy_Rat(screen_source, -1);
                // is_champion is set before LoadContent and FinalizeSetup, so both of those calls
                // already see the flag.
                e.is_champion = true;
                e.LoadContent();
                e.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400));
                e.FinalizeSetup();
                // The table is cleared before the combiner entry is added. Reversing these two
                // calls would wipe the entry and the champion would drop no combiner.
                e.ClearDropTable();
                e.drop_table.AddEntry(100, new DropTable.DropFunction(DropTable.DropCombiner), 2);
                e.active = Runers.Utilities.Enums.ActiveState.Draw | ActiveState.UpdateTexture;
                screen_source.objects.Add(e);
                // waiting_for_click is set directly here rather than through SetClickForNext.
                waiting_for_click = true;
                objective = "Click to continue";
            }
            if (target_slide == 10)
            {
               objective = "Kill the champion rat to continue";
               waiting_for_click = false;
               controls_locked = false;
               RoomController.MyPlayer().DisableShootingViaGCD(1);
               SetForbiddenKeys(Globals.key_inventory, Globals.key_pause);

                // As on slide 6, this activates every Enemy in screen_source.objects, which here
                // is the single champion rat.
                foreach (Updatable u in screen_source.objects)
                {
                    if (u.updatable_type == UpdatableType.Enemy)
                        u.Activate();

                }
            }
            if (target_slide == 11)
            {
               controls_locked = true;
               objective = "Click to continue";
               SetClickForNext(0.25f);
            }
            if (target_slide == 12)
            {
                objective = "Pick up the Double Combiner to finish the tutorial";
                waiting_for_click = false;
                controls_locked = false;
                SetForbiddenKeys(Globals.key_inventory, Globals.key_pause);
            }
            // This is reached only from slide 12, once the combiner has been picked up (target 13
            // > 12). current_slide is still incremented to 13 after TutorialDone returns.
            if (target_slide > total_slides)
            {
                // finish the tutorial...
                TutorialDone();
            }
            current_slide++;
        }
    }

}
