/*
 * Runs the advanced spells tutorial as slides 0 to 8, each asking the player for one action.
 * current_slide is the shared state: LoadNextSlide applies the grab, click and key settings for
 * the slide being entered and then increments it. The event hooks and ThrottleControls call
 * LoadNextSlide only when the current slide expects their event. Draw reads the same counter to
 * place arrows, info boxes and highlights. FinalizeSetup resets the player to a single Speed rune
 * with one mod and no spells, the starting point the slides assume.
 */
using System;
using System.Web;
using System.Text;
using Rune = Runers.Objects.Rune;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.Objects;
using UberLibrary;

namespace Runers.ScreenSystem
{
    public class TutorialOverlayAdvancedSpells : TutorialGameOverlayScreen
    {

        public TutorialOverlayAdvancedSpells(ScreenManager sm, PhysicsGameScreen source)
            : base(sm, source)
        {
            // Slides run from 0 to total_slides; LoadNextSlide finishes the tutorial when asked to
            // go past it.
            total_slides = 8;
        }

        public override void FinalizeSetup()
        {
            objective = "Press " + Globals.key_inventory.ToString() + " to enter the inventory";
            waiting_for_click = false;
            // Runes and spells are cleared around adding the Speed rune, so the player holds only
            // the tutorial's rune and no spells.
            RoomController.MyPlayer().ClearRunes();
            Rune speed = new Rune(-1);
            speed.SetType(Enums.Runes.Speed);
            speed.mods.Add(RuneModLibrary.SelectMod(1, 1));
            RoomController.MyPlayer().AddRune(speed);
            RoomController.MyPlayer().ClearSpells();
        }

        public override void ThrottleControls(ref FarseerPhysics.SamplesFramework.InputHelper input)
        {
            // Only on slide 0 does the inventory key advance; returning skips the base handling
            // for that press.
            if (input.IsNewKeyPress(Globals.key_inventory) && current_slide == 0)
            {
                LoadNextSlide();
                return;
            }
            base.ThrottleControls(ref input);
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // Every slide's drawing shares this one batch in the resolution transform, begun after
            // base.Draw and ended at the bottom.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            if (current_slide == 0)
            {
                DrawArrow(new Vector2(90, 600), new Vector2(90, 680));
                DrawInfoBox(true, new Rectangle(490, 200, 300, 0), "Welcome to the " + uber_Misc.ColorText(Color.Yellow, GetTutorialName(Enums.TutorialID.AdvancedSpells)) + " tutorial!" + Environment.NewLine + Environment.NewLine + "This tutorial will teach you about upgrading spells and more details about spells.");
                DrawInfoBox(false, new Rectangle(50, 400, 100, 0), "Press " + uber_Misc.ColorText(Color.Yellow, exit_key.ToString()) + " to quit");
            }

            if (current_slide == 1)
            {
                DrawInfoBox(true, new Rectangle(700, 160, 300, 180), true, "Rune mods are stats that can appear on runes. These statistics are applied to spells when they are created. You can hover over a rune to see what extra stats it might have.");
                DrawArrow(new Vector2(430, 160), new Vector2(290, 160));
            }

            if (current_slide == 2)
            {
                DrawInfoBox(true, new Rectangle(910, 180, 300, 180), true, "");
            }

            if (current_slide == 3)
            {
                DrawArrow(new Vector2(890, 240), new Vector2(760, 280));
                DrawInfoBox(true, new Rectangle(960, 100, 300, 180), true, "When the combiner contains runes with rune mods, they are summed and shown here. These stats will be permanently applied to the spell you create.");
                DrawHighlightBox(new Rectangle(585, 245, 175, 140));
            }

            if (current_slide == 4)
            {
                DrawArrow(new Vector2(660, 160), new Vector2(850, 160));
                DrawInfoBox(true, new Rectangle(510, 250, 300, 180), true, "");
                DrawHighlightBox(new Rectangle(845, 130, 170, 80));
            }

            if (current_slide == 5)
            {
                DrawArrow(new Vector2(1110, 500), new Vector2(1110, 270));
                DrawInfoBox(true, new Rectangle(950, 450, 300, 280), true, "A spell " + uber_Misc.ColorText(Color.Yellow, "component") + " is one of the rune types that were used when making the spell." + DOUBLELINE + "For example:" + DOUBLELINE + "Kinetic Bolt was created with a Speed Rune, so it has a Speed Rune component.");
                DrawHighlightBox(new Rectangle(1027, 237, 160, 30));
            }

            if (current_slide == 6)
            {
                DrawInfoBox(true, new Rectangle(470, 130, 300, 180), true, "To upgrade a spell, you must drop a rune on a spell that has that rune type as a component." + DOUBLELINE + "In this case, to upgrade Kinetic Bolt you must drop a Speed Rune on it because it was created with a Speed Rune. " + uber_Misc.ColorText(Color.Yellow, "Modifiers on runes are not applied to spells when upgrading them."));
                DrawArrow(new Vector2(430, 160), new Vector2(290, 160));
            }

            if (current_slide == 7)
            {
                DrawArrow(new Vector2(920, 500), new Vector2(920, 190));
                DrawInfoBox(true, new Rectangle(760, 370, 300, 280), true, "");
            }

            if (current_slide == 8)
            {
                DrawArrow(new Vector2(920, 400), new Vector2(920, 280));
                DrawInfoBox(true, new Rectangle(780, 460, 300, 280), true, "The stats that get upgraded for a spell are indicated by the rune symbol next to that stat. Rune upgrades by default are capped at 10 per rune type.");
                DrawHighlightBox(new Rectangle(825, 253, 170, 30));
            }

            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passes false for both flags, so the base update runs as if this overlay had focus
            // and was not covered.
            base.Update(gameTime, false, false);
        }

        public override void LoadNextSlide()
        {
            // The branches set up the slide being entered; current_slide is raised only at the
            // end, so they must test next_slide.
            int next_slide = current_slide + 1;
            if (next_slide == 1)
            {
                waiting_for_click = false;
                spells_grabbable = false;
                runes_grabbable = true;
                combine_clickable = false;
                controls_locked = false;
                objective = "Pick up the Speed Rune to continue";
                // From slide 1 on, these keys are passed to SetForbiddenKeys; no later branch here
                // changes the list.
                SetForbiddenKeys(new Keys[] { Globals.key_inventory, Globals.key_pause, Globals.key_map, Globals.key_statistics });
            }

            if (next_slide == 2)
            {
                objective = "Drop the rune in the combiner to continue";
            }

            if (next_slide == 3)
            {
                // The rune is already in the combiner, so grabbing runes is turned off and only
                // the Combine button responds.
                runes_grabbable = false;
                combine_clickable = true;
                objective = "Click the Combine button to continue";
            }

            if (next_slide == 4)
            {
                combine_clickable = false;
                // Combining is locked again and spells become grabbable so the new spell can be
                // dropped into the loadout, which SpellPlacedInEmptySlot reports.
                spells_grabbable = true;
                objective = "Place the spell in your loadout to continue";
            }

            if (next_slide == 5)
            {
                spells_grabbable = false;
                objective = "Click anywhere to continue";
                // Slide 5 has no event hook; it advances by click, set up through SetClickForNext.
                SetClickForNext(0.1f);
            }

            if (next_slide == 6)
            {
                // Clears the click wait left by slide 5, since this slide advances on RunePickedUp
                // instead.
                waiting_for_click = false;
                runes_grabbable = true;
                objective = "Pick up the Speed Rune to continue";
                // A second Speed rune with one mod is made for the upgrade step, then the
                // inventory screen converts the player's runes and reloads its content so the new
                // rune can be picked up.
                Rune speed = new Rune(-1);
                speed.SetType(Enums.Runes.Speed);
                speed.mods.Add(RuneModLibrary.SelectMod(1, 1));
                RoomController.MyPlayer().AddRune(speed);
                ScreenManager.Inventory_Screen.ConvertPlayerRunesToInventory();
                ScreenManager.Inventory_Screen.LoadPlayerInventoryContent();
            }

            if (next_slide == 7)
            {
                // runes_grabbable stays true from slide 6, so the rune can be dragged onto the
                // spell; SpellUpgraded advances.
                objective = "Drop the Speed Rune on Kinetic Bolt to continue";
            }

            if (next_slide == 8)
            {
                spells_grabbable = false;
                objective = "Click anywhere to finish the tutorial";
                SetClickForNext(0.1f);
            }

            // With total_slides 8, the call made on slide 8 gives next_slide 9 and ends the
            // tutorial; current_slide is still incremented afterwards.
            if (next_slide > total_slides)
            {
                TutorialDone();
            }

            current_slide++;
        }

        public override void RunePickedUp()
        {
            // Slides 1 and 6 both wait for a rune pickup, so one hook serves both.
            if (current_slide == 1 || current_slide == 6)
            {
                LoadNextSlide();
            }
        }

        /// <summary>
        /// Each hook from here on advances only on the single slide that waits for its event, so
        /// the event is ignored at any other time.
        /// </summary>
        public override void SpellUpgraded()
        {
            if (current_slide == 7)
            {
                LoadNextSlide();
            }
        }

        public override void CombinerCombined()
        {
            if (current_slide == 3)
            {
                LoadNextSlide();
            }
        }

        public override void RunePutInCombiner()
        {
            if (current_slide == 2)
            {
                LoadNextSlide();
            }
        }

        public override void SpellPlacedInEmptySlot()
        {
            if (current_slide == 4)
            {
                LoadNextSlide();
            }
        }
    }
}
