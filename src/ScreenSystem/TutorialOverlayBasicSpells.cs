/*
 * Runs a 13-slide overlay (slides 0 to 12) that walks the player through the inventory and the
 * making of one spell. The constructor leaves the player holding only a Speed rune. Slide 0 waits
 * for the inventory key. LoadNextSlide sets the flags and objective text for the slide about to be
 * shown, then increments current_slide. Game-event hooks advance only on the slide that asks for
 * that event, and Draw renders the arrows, info boxes and highlights for the current slide.
 */
using System;
using System.Text;
using Rune = Runers.Objects.Rune;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.Objects;

namespace Runers.ScreenSystem
{
    public class TutorialOverlayBasicSpells : TutorialGameOverlayScreen
    {
        public TutorialOverlayBasicSpells(ScreenManager sm, PhysicsGameScreen source)
            : base(sm, source)
        {
            objective = "Press " + Globals.key_inventory.ToString() + " to enter the inventory";
            waiting_for_click = false;
            // Replaces the player's runes with exactly one Speed rune, the rune that slides 7 to
            // 10 have the player grab, place and combine.
            RoomController.MyPlayer().ClearRunes();
            Rune r = new Rune(-1);
            r.SetType(Utilities.Enums.Runes.Speed);
            RoomController.MyPlayer().AddRune(r);
            // Slides are numbered 0 to 12, and LoadNextSlide ends the tutorial when asked to go
            // past 12.
            total_slides = 12;
        }

        public override void ThrottleControls(ref InputHelper input)
        {
            // On slide 0 the inventory key advances to slide 1, and the return keeps that press
            // from reaching the base control handling.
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

            // All slide graphics share one sprite batch using the resolution transform, so the
            // fixed coordinates below are in that transformed space; the End call at the bottom
            // closes it.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            /*Slide 0*/
            if (current_slide == 0)
            {
                DrawArrow(new Vector2(90f, 600f), new Vector2(90f, 680f));
                DrawInfoBox(true, new Rectangle(490, 200, 300, 0), "Welcome to the " + UberLibrary.uber_Misc.ColorText(Color.Yellow, "Basic Spells and Inventory") + " tutorial!" + Environment.NewLine + Environment.NewLine + "This tutorial will teach you about the inventory, and how to create a spell.");
                // Shows the exit key inherited from the base overlay.
                DrawInfoBox(false, new Rectangle(50, 400, 100, 0), "Press " + UberLibrary.uber_Misc.ColorText(Color.Yellow, exit_key.ToString()) + " to quit");
            }

            /*Slide 1*/
            if (current_slide == 1)
            {
                DrawInfoBox(true, new Rectangle(490, 200, 300, 280), true, "This is your inventory." + DOUBLELINE + "Here you can see your stats, runes, spells, and combiners. The inventory screen is also where you perform spell upgrades and combine runes to create spells.");
            }

            /*Slide 2*/
            if (current_slide == 2)
            {
                DrawArrow(new Vector2(500f, 280f), new Vector2(500f, 380f));
                DrawInfoBox(true, new Rectangle(360, 100, 300, 180), true, "These are your player stats." + DOUBLELINE + "This is information that describes the current state of your character.");
                DrawHighlightBox(new Rectangle(70, 390, 600, 220));
            }

            /*Slide 3*/
            if (current_slide == 3)
            {
                DrawArrow(new Vector2(630f, 230f), new Vector2(510f, 230f));
                DrawInfoBox(true, new Rectangle(690, 160, 300, 180), true, "These are your inventory slots." + DOUBLELINE + "This is where runes are kept that you have picked up. You can mouse over a rune to get more information about it.");
                DrawHighlightBox(new Rectangle(220, 120, 290, 260));
            }

            /*Slide 4*/
            if (current_slide == 4)
            {
                DrawArrow(new Vector2(930f, 270f), new Vector2(790f, 210f));
                DrawInfoBox(true, new Rectangle(950, 270, 300, 180), true, "These are your combiner slots." + DOUBLELINE + "Runes can be dropped into these slots to be combined into a spell.");
                DrawHighlightBox(new Rectangle(580, 120, 210, 140));
            }

            /*Slide 5*/
            if (current_slide == 5)
            {
                DrawArrow(new Vector2(660f, 160f), new Vector2(850f, 160f));
                DrawInfoBox(true, new Rectangle(360, 100, 260, 180), true, "This is your loadout." + DOUBLELINE + "Spells can be rearranged here by dragging and dropping spells onto other loadout slots.");
                DrawHighlightBox(new Rectangle(845, 130, 170, 80));
            }

            /*Slide 6*/
            if (current_slide == 6)
            {
                DrawArrow(new Vector2(560f, 240f), new Vector2(750f, 420f));
                DrawInfoBox(true, new Rectangle(460, 125, 300, 180), true, "This is a spell demo area." + DOUBLELINE + "Picking up or hovering over a spell will give you a preview of that spell. Try hovering over magic missile to give it a shot.");
                DrawHighlightBox(new Rectangle(770, 445, 450, 170));
            }

            /*Slide 7*/
            if (current_slide == 7)
            {
                DrawInfoBox(true, new Rectangle(700, 160, 300, 180), true, "Let's create a spell." + Environment.NewLine + Environment.NewLine + "First, pick up the Speed Rune by clicking on it.");
                DrawArrow(new Vector2(630f, 230f), new Vector2(510f, 230f));
            }

            /*Slide 8*/
            if (current_slide == 8)
            {
                DrawInfoBox(true, new Rectangle(950, 270, 300, 180), true, "Place the speed rune in the combiner.");
                DrawArrow(new Vector2(930f, 270f), new Vector2(790f, 210f));
            }

            /*Slide 9*/
            if (current_slide == 9)
            {
                DrawArrow(new Vector2(890f, 240f), new Vector2(760f, 280f));
                DrawInfoBox(true, new Rectangle(960, 100, 300, 180), true, "When the combiner contains runes, information about the spell being created is previewed. If the spell is undiscovered the name will not be revealed.");
                DrawHighlightBox(new Rectangle(585, 245, 175, 140));
            }

            /*Slide 10*/
            if (current_slide == 10)
            {
                DrawArrow(new Vector2(880f, 210f), new Vector2(720f, 210f));
                DrawInfoBox(true, new Rectangle(910, 180, 300, 180), true, "Click the combine button to create a spell with your Speed Rune.");
                DrawHighlightBox(new Rectangle(650, 180, 80, 80));
            }

            /*Slide 11*/
            if (current_slide == 11)
            {
                DrawArrow(new Vector2(660f, 160f), new Vector2(850f, 160f));
                DrawInfoBox(true, new Rectangle(360, 100, 300, 180), true, "You have created a Kinetic Bolt spell. Combining a spell places it on your cursor. Click on an empty spell slot to place the spell in your loadout.");
                DrawHighlightBox(new Rectangle(845, 130, 170, 80));
            }

            /*Slide 12*/
            if (current_slide == 12)
            {
                DrawArrow(new Vector2(960f, 400f), new Vector2(1180f, 200f));
                DrawArrow(new Vector2(660f, 340f), new Vector2(560f, 340f));
                DrawInfoBox(true, new Rectangle(760, 320, 270, 200), true, "To dispose of spells or runes, put them on their respective trash can.");
                DrawInfoBox(false, new Rectangle(460, 380, 130, 200), true, "Runes Trash");
                DrawInfoBox(false, new Rectangle(1000, 130, 140, 200), true, "Spells Trash");
            }

            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // Passes false for both flags, so the base updates as if this overlay were always
            // focused and uncovered.
            base.Update(gameTime, false, false);
        }

        public override void LoadNextSlide()
        {
            // Flags are set for the slide about to be shown, and current_slide is incremented at
            // the end. For example, from slide 6 next_slide is 7, rune grabbing is enabled, and
            // then current_slide becomes 7.
            int next_slide = current_slide + 1;

            // Leaving slide 0 turns off spell and rune grabbing, makes clicks advance, and forbids
            // the pause and inventory keys. Slides 2 to 6 have no branch and keep this state.
            if (next_slide == 1)
            {
                spells_grabbable = false;
                runes_grabbable = false;
                waiting_for_click = true;
                controls_locked = false;
                objective = "Click anywhere to continue";
                SetForbiddenKeys(new Microsoft.Xna.Framework.Input.Keys[] 
                { 
                    Globals.key_pause,
                    Globals.key_inventory 
                });
            }
            // Slide 7 turns off click-to-advance, so only picking up a rune (RunePickedUp) moves
            // on.
            if (next_slide == 7)
            {
                controls_locked = false;
                runes_grabbable = true;
                waiting_for_click = false;
                objective = "Grab the Speed Rune to continue";
            }
            if (next_slide == 8)
            {
                objective = "Put the rune in the combiner to continue";
            }
            // Slide 9 stops rune grabbing and goes back to click-to-advance through
            // SetClickForNext.
            if (next_slide == 9)
            {
                runes_grabbable = false;
                objective = "Click anywhere to continue";
                SetClickForNext(0.25f);
            }
            if (next_slide == 10)
            {
                // Slide 10 advances only through CombinerCombined, so the combine button is
                // enabled just here and disabled again on slide 11.
                combine_clickable = true;
                waiting_for_click = false;
                objective = "Hit the combine button to continue";
            }
            if (next_slide == 11)
            {
                combine_clickable = false;
                // Spell grabbing opens on slide 11 so the combined spell can be dropped into a
                // slot, which fires SpellPlacedInEmptySlot.
                spells_grabbable = true;
                objective = "Place the spell in a spell slot to continue";
            }
            if (next_slide == 12)
            {
                spells_grabbable = false;
                objective = "Click anywhere to finish the tutorial";
                SetClickForNext(0.25f);
            }
            // Called from slide 12, next_slide is 13, which exceeds total_slides and finishes the
            // tutorial; current_slide still increments afterward.
            if (next_slide > total_slides)
            {
                TutorialDone();
            }


            current_slide++;
        }

        /// <summary>
        /// Each event hook advances only on its matching slide, so the same action at any other
        /// time leaves the tutorial where it is.
        /// </summary>
        public override void RunePickedUp()
        {
            if (current_slide == 7)
            {
                LoadNextSlide();
            }
        }

        public override void RunePutInCombiner()
        {
            if (current_slide == 8)
            {
                LoadNextSlide();
            }
        }

        public override void CombinerCombined()
        {
            // Combining advances only from slide 10, the one slide where combine_clickable is
            // true.
            if (current_slide == 10)
            {
                LoadNextSlide();
            }
        }

        public override void SpellPlacedInEmptySlot()
        {
            // Placing a spell advances only from slide 11, leading to the final trash-can slide.
            if (current_slide == 11)
            {
                LoadNextSlide();
            }
        }


    }// end class
}// end namespace
