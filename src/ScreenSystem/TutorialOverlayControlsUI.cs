/*
 * Runs the controls and UI tutorial as slides 0 to 9, each explaining one control or one part of
 * the game screen. LoadNextSlide sets up the slide being entered, changing which keys are
 * forbidden, whether controls are locked and how the slide advances. It then increments
 * current_slide, which Draw reads to choose what to show. Slide 1 spawns a portal in the room,
 * slide 6 puts a permanent buff on the player so the buff display has something to show, and slide
 * 7 clears the player's buffs.
 */
using System;
using System.Web;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.VisualBasic;
using System.Windows.Forms;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.ScreenSystem
{
    public class TutorialOverlayControlsUI : TutorialGameOverlayScreen
    {
        public TutorialOverlayControlsUI(ScreenManager sm, PhysicsGameScreen source)
            : base(sm, source)
        {
            // Slides run from 0 to 9; the call to LoadNextSlide made on slide 9 ends the tutorial.
            total_slides = 9;
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            // All slide drawing happens inside this one batch, using the resolution transform and
            // begun after base.Draw.
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            if (current_slide == 0)
            {
                // Slide 0 points at the quit prompt showing exit_key; no branch or hook in this
                // class handles leaving slide 0.
                DrawArrow(new Vector2(90, 600), new Vector2(90, 680));
                DrawInfoBox(true, new Rectangle(490, 200, 300, 0), "Welcome to the " + uber_Misc.ColorText(Color.Yellow, "Controls and UI") + " tutorial!" + Environment.NewLine + Environment.NewLine + "This tutorial will teach you some basic things about the Runers user interface and controlling your character.");
                DrawInfoBox(false, new Rectangle(50, 400, 100, 0), "Press " + uber_Misc.ColorText(Color.Yellow, exit_key.ToString()) + " to quit");
            }

            if (current_slide == 1)
            {
                // Key names come from Globals at draw time, so the text follows the current
                // bindings.
                DrawInfoBox(true, new Rectangle(890, 190, 300, 240), "You can move around by using the " + uber_Misc.ColorText(Color.Yellow, Globals.key_up.ToString() + Globals.key_left.ToString() + Globals.key_down.ToString() + Globals.key_right.ToString()) + " keys." + DOUBLELINE + uber_Misc.ColorText(Color.Yellow, Globals.key_up.ToString()) + " - Up" + Environment.NewLine
                    + uber_Misc.ColorText(Color.Yellow, Globals.key_left.ToString()) + " - Left" + Environment.NewLine
                    + uber_Misc.ColorText(Color.Yellow, Globals.key_down.ToString()) + " - Down" + Environment.NewLine
                    + uber_Misc.ColorText(Color.Yellow, Globals.key_right.ToString()) + " - Right" + DOUBLELINE + "The player always looks at the cursor and aims at the cursor. Practice looking around and moving and shooting.");
            }

            if (current_slide == 2)
            {
                DrawArrow(new Vector2(220, 200), new Vector2(220, 70));
                DrawInfoBox(true, new Rectangle(120, 240, 233, 50), true, "This is your " + uber_Misc.ColorText(Color.Red, "health bar") + "." + DOUBLELINE + "Your " + uber_Misc.ColorText(Color.Cyan, "experience bar") + " is below it, and fills up as you kill enemies. When it is full you gain a level, and a menu will pop up that allows you to upgrade your character.");
            }

            if (current_slide == 3)
            {
                DrawArrow(new Vector2(660, 200), new Vector2(660, 60));
                DrawInfoBox(true, new Rectangle(550, 200, 270, 150), true, "This is your loadout." + Environment.NewLine + Environment.NewLine + "Your loadout contains your class spell and up to 4 other spells.");
                DrawHighlightBox(new Rectangle(545, 5, 200, 60));
            }

            if (current_slide == 4)
            {
                DrawArrow(new Vector2(660, 200), new Vector2(565, 60));
                DrawInfoBox(true, new Rectangle(550, 200, 270, 200), true, "This is your class spell." + DOUBLELINE + "You can use your class ability with the " + uber_Misc.ColorText(Color.Yellow, Globals.key_special.ToString()) + " key.");
                DrawHighlightBox(new Rectangle(545, 5, 40, 60));
            }

            if (current_slide == 5)
            {
                DrawArrow(new Vector2(670, 200), new Vector2(670, 60));
                DrawInfoBox(true, new Rectangle(550, 200, 270, 200), true, "These are your slot spells." + DOUBLELINE + "Spells can be placed and rearranged in these slots. Only 2 spells are active at a time. To switch between your active spells, simply hit the " + uber_Misc.ColorText(Color.Yellow, Globals.key_swap.ToString()) + " key.");
                DrawHighlightBox(new Rectangle(585, 5, 160, 60));
            }

            if (current_slide == 6)
            {
                DrawArrow(new Vector2(1040, 200), new Vector2(1040, 80));
                DrawInfoBox(true, new Rectangle(900, 260, 270, 200), true, "Buffs are displayed here." + DOUBLELINE + "You can hover over a buff to see how it affects you. Your magic missile spell applies a buff to your spell cooldowns. Hover over it to see how much the buff affects you.");
                DrawHighlightBox(new Rectangle(800, 5, 470, 70));
            }

            if (current_slide == 7)
            {
                DrawInfoBox(true, new Rectangle(560, 325, 200, 150), true, "While exploring a floor, you can hit the " + uber_Misc.ColorText(Color.Yellow, Globals.key_map.ToString()) + " key to view the map");
            }

            if (current_slide == 8)
            {
                DrawInfoBox(true, new Rectangle(1050, 325, 200, 150), true, "The " + uber_Misc.ColorText(Color.Yellow, Globals.key_statistics.ToString()) + " key can be pressed to view your current statistics.");
            }

            if (current_slide == 9)
            {
                DrawInfoBox(true, new Rectangle(1040, 325, 210, 150), true, "The " + uber_Misc.ColorText(Color.Yellow, Globals.key_inventory.ToString()) + " key will bring up your inventory. We will go there in the next tutorial.");
            }

            ScreenManager.SpriteBatch.End();
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The base update always runs as if this overlay had focus and was uncovered.
            base.Update(gameTime, false, false);
        }

        public override void LoadNextSlide()
        {
            // The branches configure the slide being entered; current_slide rises only at the end,
            // so they test next_slide.
            int next_slide = current_slide + 1;
            if (next_slide == 1)
            {
                objective = "Touch the portal to continue";
                controls_locked = false;
                waiting_for_click = false;
                // A portal is created at the room center and added to the screen's objects; this
                // branch does not advance the slide itself.
                Tutorial_Portal portal = new Tutorial_Portal(this, -1);
                portal.CreatePhysicalObject(screen_source.current_room.RoomCenter);
                screen_source.objects.Add(portal);
            }
            if (next_slide == 2)
            {
                objective = "Click anywhere to continue";
                // Controls are locked for the screen-layout slides. Slides 3 and 4 have no branch,
                // so they keep what slide 2 set.
                controls_locked = true;
                SetClickForNext(0.25f);
            }

            if (next_slide == 5)
            {
                // Movement and the other menu keys are forbidden but swap is not, so the player
                // can try the swap key that slide 5 describes; controls are unlocked to allow it.
                SetForbiddenKeys(new Keys[] { Globals.key_down, Globals.key_up, Globals.key_left, Globals.key_right, Globals.key_inventory, Globals.key_special, Globals.key_map, Globals.key_statistics, Globals.key_pause });
                controls_locked = false;
                SetClickForNext(0.25f);
            }

            if (next_slide == 6)
            {
                // Swap joins the forbidden keys and controls lock again while the buff display is
                // shown.
                waiting_for_click = true;
                SetForbiddenKeys(new Keys[] { Globals.key_inventory, Globals.key_special, Globals.key_map, Globals.key_statistics, Globals.key_pause, Globals.key_swap });
                controls_locked = true;
                SetClickForNext(0.25f);

                // Needs the player's spell list to hold an entry at index 1; the buff is applied
                // first and then marked permanent.
                Spell_MagicMissile_Bullet_Buff magic_buff = new Spell_MagicMissile_Bullet_Buff(RoomController.MyPlayer().spells[1]);
                uber_Misc.ApplyBuffSimple(RoomController.MyPlayer(), magic_buff);
                magic_buff.permanent = true;
            }

            if (next_slide == 7)
            {
                // Clears every buff on the player, including the permanent one from slide 6.
                RoomController.MyPlayer().buffs.Clear();
                controls_locked = false;
                // Only inventory and pause stay forbidden, so the map key named on slide 7 and the
                // statistics key named on slide 8 can be used.
                SetForbiddenKeys(new Keys[] { Globals.key_inventory, Globals.key_pause });
                objective = "Click anywhere to continue";
                SetClickForNext(0.25f);
            }

            if (next_slide == 8)
            {
                // Keeps slide 7's forbidden keys and objective; only a new click wait is set.
                SetClickForNext(0.25f);
            }

            if (next_slide == 9)
            {
                // Pause is the last forbidden key, leaving free the inventory key that slide 9
                // mentions.
                SetForbiddenKeys(new Keys[] { Globals.key_pause });
                objective = "Click anywhere to continue";
                SetClickForNext(0.25f);
            }

            if (next_slide > total_slides)
            {
                TutorialDone();
            }

            current_slide++;
        }
    }
}
