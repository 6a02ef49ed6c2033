/*
 * Runs a slide-by-slide tutorial as a pop-up overlay above a physics game screen, with
 * current_slide as the one value every method keys on. Draw shows the footer (quit key, objective,
 * progress bar) and, in the full tutorial, the boxes, arrows and highlights of the current slide.
 * Update pins the player's life and watches the game's object list for slides that finish by
 * themselves. Enter, a left click, the inventory key or the action callbacks at the bottom advance
 * through LoadNextSlide, whose block for slide N prepares slide N+1 (spawns, objective, locks,
 * forbidden keys) before the counter moves. ThrottleControls filters the game's input each frame
 * according to the flags those blocks leave behind.
 */
#region Using Statements
using System;
using System.Diagnostics.Contracts;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Runers.Objects;
using Runers.Objects.Enemies;
using Runers.Objects.Spells;
using System.Runtime.CompilerServices;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Krypton;
using Krypton.Lights;
using Microsoft.Xna.Framework.Media;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
#endregion

namespace Runers.ScreenSystem
{
    public class TutorialGameOverlayScreen : GameScreen
    {
        /// <summary>
        /// Public switches that LoadNextSlide turns on for the slides where the player must grab a
        /// spell, grab a rune or press combine. For example, runes become grabbable on slides 25
        /// and 34 and are switched off again on reaching slides 27 and 36. Nothing in this class
        /// reads them.
        /// </summary>
        public bool spells_grabbable = false;
        public bool runes_grabbable = false;
        public bool combine_clickable = false;
        /// <summary>
        /// The game screen whose objects list Update counts. Rats, hazards and stairs are added to
        /// it, and its camera turns the fixed screen points used for spawning into world positions.
        /// </summary>
        public PhysicsGameScreen screen_source;

        /// <summary>
        /// When true, ThrottleControls hands the caller a newly built InputHelper instead of this
        /// frame's, and DrawInfoBox never fades its boxes. It starts true, so slide 0 gives the
        /// game no real input until the block for slide 0 clears it.
        /// </summary>
        public bool controls_locked = true;
        /// <summary>
        /// While true, a new Enter press in HandleInput advances the slide. Blocks that hand
        /// completion to Update or to the action callbacks clear it.
        /// </summary>
        public bool waiting_for_enter = true;

        /// <summary>
        /// Paragraph break used inside slide texts.
        /// </summary>
        public string DOUBLELINE = Environment.NewLine + Environment.NewLine;
        protected bool last_object_processed = false; // Used for slides that delete an object and move to the next slide, should only keep one object on screen making the slide.

        /// <summary>
        /// Keys that ThrottleControls removes from the keyboard state before the game sees it.
        /// SetForbiddenKeys replaces the whole set. While the set holds key_up, mouse buttons are
        /// suppressed too, except on slide 6.
        /// </summary>
        List<Keys> forbidden_keys = new List<Keys>();
        List<Keys> allowed_keys = new List<Keys>();

        /// <summary>
        /// Index of the slide on screen, and only LoadNextSlide changes it, by one at its end. So
        /// the blocks keyed on it in LoadNextSlide describe the slide being left, while Draw and
        /// Update key on the slide being shown.
        /// </summary>
        protected int current_slide = 0;
        /// <summary>
        /// Cleared when the quit dialog opens and set again by ConfirmResume.
        /// </summary>
        public bool draw_overlay = true;
        /// <summary>
        /// Screen-space point that the arrows of slides 12, 16 and 43 aim at. Update fills it with
        /// the last rock (slide 11), the last rat (slide 15) or the champion (slide 42), so each
        /// arrow points where that object last stood.
        /// </summary>
        protected Vector2 last_object_position = Vector2.Zero;
        private Texture2D arrow_texture;
        /// <summary>
        /// Sprite that DrawArrow rotates and places at each arrow's target.
        /// </summary>
        private Texture2D arrow_head;

        /// <summary>
        /// Footer text centred at the bottom of the screen. LoadNextSlide rewrites it per slide,
        /// and the two-argument primary DrawInfoBox shows it in a box.
        /// </summary>
        protected string objective = "Hit enter to continue";
        /// <summary>
        /// Key that opens the quit dialog; the constructor moves it off Escape when Escape is
        /// already bound to a game action.
        /// </summary>
        protected Keys exit_key = Keys.Escape;

        /// <summary>
        /// The last slide; going past it ends a topic tutorial. The progress bar shows
        /// current_slide out of it.
        /// </summary>
        protected int total_slides = 48;
        /// <summary>
        /// When true, a left click advances the slide once click_delay has run out (SetClickForNext).
        /// </summary>
        protected bool waiting_for_click = false;
        /// <summary>
        /// Seconds left before a left click may advance. Update subtracts the elapsed time every
        /// frame, so the value runs below zero freely, and any value at or below zero lets clicks
        /// through.
        /// </summary>
        private float click_delay = 0f;
        /// <summary>
        /// Which topic this is, for the completion mark TutorialDone sets; the screen that opens
        /// the tutorial sets it.
        /// </summary>
        public Enums.TutorialID tutorial_id;
        /// <summary>
        /// True for this class itself, which runs the complete tutorial; the topic tutorials derived
        /// from it bring their own slides and share only the frame (footer, input, boxes).
        /// </summary>
        private readonly bool full_tutorial;

        /// <summary>
        /// Filters the game's input for the current slide. The parameter is passed by ref, so
        /// replacing it or rewriting its keyboard and mouse states changes what the caller goes on
        /// to use. The work runs in three steps: lock, key filter, then the inventory-key advance,
        /// which therefore sees the filtered keys.
        /// </summary>
        public virtual void ThrottleControls(ref InputHelper input)
        {
            if (controls_locked)
            {
                // Locked controls replace the caller's InputHelper outright rather than clearing
                // keys one by one. The forbidden-key step below then filters this new object.
                input = new InputHelper(ScreenManager);
            }

            if (forbidden_keys.Count > 0)
            {
                // Rebuilds the pressed-key list without the forbidden keys. For example, on slide
                // 6, where the set from slide 5's block holds both movement and swap, holding a
                // movement key and the swap key leaves neither in the new state.
                List<Keys> new_keys = new List<Keys>();
                foreach (Keys key in input.KeyboardState.GetPressedKeys())
                {
                    if (!forbidden_keys.Contains(key))
                        new_keys.Add(key);
                }
                input.KeyboardState = new KeyboardState(new_keys.ToArray());
                // key_up is forbidden only by the blocks for slides 4 and 5, that is, on slides 5
                // and 6. On slide 5 the mouse keeps its position but reports every button released
                // and the wheel at zero, while the swap key that slide teaches still gets through.
                // Slide 6 is exempt because its text asks the player to fire the magic missile.
                if (forbidden_keys.Contains(Globals.key_up)
                && this.current_slide != 6)
                    input.MouseState = new MouseState(input.MouseState.X, input.MouseState.Y, 0, ButtonState.Released,
                        ButtonState.Released, ButtonState.Released, ButtonState.Released, ButtonState.Released);
            }

            // Only the full tutorial advances on the inventory key, and only on slides whose
            // objective asks for it. On each of these slides, the forbidden set fixed by the block
            // before leaves the inventory key out and controls are unlocked, so the press survives
            // the filtering above.
            if (full_tutorial && input.IsNewKeyPress(Globals.key_inventory))
            {
                if (current_slide == 18 ||
                    current_slide == 31 ||
                    current_slide == 33 ||
                    current_slide == 36 ||
                    current_slide == 45 ||
                    current_slide == 46)
                    LoadNextSlide();
            }
        }

        /// <summary>
        /// Sets the player up for this tutorial; called once the player is in the room.
        /// </summary>
        public virtual void FinalizeSetup()
        {
        }

        /// <summary>
        /// Sets the overlay up as a pop-up with a cursor over source, and picks an exit key the
        /// player has not bound.
        /// </summary>
        public TutorialGameOverlayScreen(ScreenManager sm, PhysicsGameScreen source)
        {
            screen_source = source;
            // The exact runtime type is compared, so any derived class gets false even though this
            // constructor runs for it; Draw and Update then skip the built-in slides.
            full_tutorial = GetType() == typeof(TutorialGameOverlayScreen);
            IsPopup = true;
            HasCursor = true;
            allowed_keys = new List<Keys>();
            forbidden_keys = new List<Keys>();
            ScreenManager = sm;
            // Fallback chain for the quit key: Escape, then LeftControl, LeftShift, Back and
            // RightShift, each tried only when the one before is bound. If all five are bound, the
            // loop scans the letter keys A through Y (Keys values 65 to 89; Z at 90 is not
            // reached) and stops at the first free one. If every letter is bound too, exit_key is
            // left at Y.
            if (OptionsMenuScreen.IsKeyBound(exit_key))
            {
                exit_key = Keys.LeftControl; if (OptionsMenuScreen.IsKeyBound(exit_key))
                {
                    exit_key = Keys.LeftShift; if (OptionsMenuScreen.IsKeyBound(exit_key))
                    {
                        exit_key = Keys.Back; if (OptionsMenuScreen.IsKeyBound(exit_key))
                        {
                            exit_key = Keys.RightShift; if (OptionsMenuScreen.IsKeyBound(exit_key))
                            {
                                for (int i = 65; i < 90; i++)
                                {
                                    exit_key = (Keys)i;
                                    if (!OptionsMenuScreen.IsKeyBound(exit_key))
                                        return;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads the arrow sprites after the base content. DrawArrow reads arrow_head, so Draw must
        /// not run before this.
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            arrow_texture = ScreenManager.Content.Load<Texture2D>("UI/HUD/tutorial_arrow_tex");
            arrow_head = ScreenManager.Content.Load<Texture2D>("UI/HUD/tutorial_arrow_head");
        }

        /// <summary>
        /// Accept handler of the quit dialog: it removes the overlay and loads the main menu behind
        /// a loading screen, without the completion mark that TutorialDone sets.
        /// </summary>
        void ConfirmQuit(object sender, EventArgs ea)
        {
            ExitScreen();
            LoadingScreen.Load(ScreenManager, true, "Loading Menu...",
                               new BackgroundScreen(), new MainMenuScreen(true));
        }
        /// <summary>
        /// Cancel handler: shows the overlay again after the exit key hid it.
        /// </summary>
        void ConfirmResume(object sender, EventArgs ea)
        { draw_overlay = true; }

        /// <summary>
        /// Checks exit, Enter and click as one else-if chain, so at most one of them acts per
        /// frame, and Enter wins over a click.
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // The exit key opens a yes/no dialog and returns before base.HandleInput, so this
            // frame's input goes no further.
            if (input.IsNewKeyPress(exit_key))
            {
                draw_overlay = false;
                PopUpDialogScreen pudc_info = new PopUpDialogScreen(PopUpDialogScreen.PopupDialogType.YesNo,
                    false, true, "Are you sure you want to quit the tutorial?", "");
                pudc_info.OnAccept = new EventHandler(ConfirmQuit);
                pudc_info.OnCancel = new EventHandler(ConfirmResume);
                this.ScreenManager.AddScreen(pudc_info);
                return;
            }
            else if (waiting_for_enter && input.IsNewKeyPress(Keys.Enter))
            {
                LoadNextSlide();
            }
            else if (waiting_for_click && click_delay <= 0 && input.IsLeftClick())
            {
                // A click counts only once SetClickForNext has armed waiting_for_click and its
                // delay has run out.
                LoadNextSlide();
            }
            base.HandleInput(input, gameTime);
        }
        /// <summary>
        /// Draws the footer for every tutorial, then the full tutorial's slide content, all inside
        /// one SpriteBatch pass scaled by the resolution matrix. The footer occupies the 20-pixel
        /// strip from y 700 to 720, with the progress bar ending at x 1280.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            // Quit label: a black 180-pixel strip at the bottom-left, with its text centred at x
            // 90.
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, new Rectangle(0, 700, 180, 20), Color.Black);
            uber_Misc.DrawStringCentered(ScreenManager.SpriteBatch, ScreenManager.Fonts.GenericFont, "Press " + exit_key.ToString() + " to quit",
                new Vector2(90, 710), Color.White);

            // Progress is current_slide / total_slides; slide 12 of 48, for example, fills a
            // quarter of the 140-pixel bar. The cast to float matters, because integer division
            // would read 0 until the last slide.
            Globals.DrawBar(1140, 700, 140, 20, (float)current_slide / total_slides, 1, DataLoader.UI_white_pixel, DataLoader.UI_white_pixel, Color.Green, ScreenManager.SpriteBatch);

            Vector2 sf_measurement = ScreenManager.Fonts.GenericFont.MeasureString(objective);
            // The backdrop is the measured objective plus 10 pixels on each side, centred on x
            // 640. A 200-pixel objective, for example, gives a box from x 530 that is 220 wide.
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_white_pixel, new Rectangle(640 - (int)(sf_measurement.X / 2) - 10, 700, (int)sf_measurement.X + 20, 20), Color.Black);
            uber_Misc.DrawStringCentered(ScreenManager.SpriteBatch, ScreenManager.Fonts.GenericFont, objective,
                new Vector2(640, 710), Color.White);
            // Derived tutorials draw their own slides, so only the footer is drawn for them; End
            // still has to pair the Begin above before returning.
            if (!full_tutorial)
            {
                ScreenManager.SpriteBatch.End();
                return;
            }

            // Slide 0 points three arrows from y 600 down to the quit label, the objective and the
            // progress bar, each with a label box.
            if (current_slide == 0)
            {
                DrawArrow(new Vector2(90, 600), new Vector2(90, 680)); // Quit
                DrawArrow(new Vector2(1210, 600), new Vector2(1210, 680)); // Progress
                DrawArrow(new Vector2(640, 600), new Vector2(640, 680)); // Objective
                DrawInfoBox(new Rectangle(490, 200, 300, 0), "Welcome to the Runers tutorial!" + Environment.NewLine + Environment.NewLine +
                    "This tutorial will teach you some basic things about Runers. It should only take a few minutes. You may quit" +
                    " the tutorial at any time by hitting the " + uber_Misc.ColorText(Color.Yellow, exit_key.ToString()) + " key.");
                DrawInfoBox(new Rectangle(50, 400, 100, 0), "Press " + uber_Misc.ColorText(Color.Yellow, exit_key.ToString()) + " to quit");
                DrawInfoBox(new Rectangle(520, 430, 300, 0), "Current tutorial objective");
                DrawInfoBox(new Rectangle(1110, 430, 300, 0), "Tutorial Progress");
            }
            if (current_slide == 1)
            {
                // The movement keys are read from the current bindings, so the text follows any
                // rebinding.
                DrawInfoBox(new Rectangle(490, 200, 300, 240), "You can move around by using the " + uber_Misc.ColorText(Color.Yellow, Globals.key_up.ToString() + Globals.key_left.ToString() + Globals.key_down.ToString() + Globals.key_right.ToString()) + " keys." +
                    DOUBLELINE + uber_Misc.ColorText(Color.Yellow, Globals.key_up.ToString()) + " - Up" + Environment.NewLine +
                    uber_Misc.ColorText(Color.Yellow, Globals.key_left.ToString()) + " - Left" + Environment.NewLine +
                    uber_Misc.ColorText(Color.Yellow, Globals.key_down.ToString()) + " - Down" + Environment.NewLine +
                    uber_Misc.ColorText(Color.Yellow, Globals.key_right.ToString()) + " - Right" + DOUBLELINE +
                    "The player always looks at the cursor and aims at the cursor. Practice looking around and moving and shooting.");
            }
            if (current_slide == 2)
            {
                // Slides 2 to 6 point at elements along the top of the screen and outline them
                // with DrawHighlightBox.
                DrawArrow(new Vector2(220, 200), new Vector2(220, 70));
                DrawInfoBox(new Rectangle(120, 240, 233, 50), true, "This is your " + uber_Misc.ColorText(Color.Red, "health bar") + "." + DOUBLELINE +
                    "Your " + uber_Misc.ColorText(Color.Cyan, "experience bar") + " is below it, and fills up as you kill enemies. When it is full" +
                    " you gain a level, and a menu will pop up that allows you to upgrade your character.");
            }
            if (current_slide == 3)
            {
                DrawArrow(new Vector2(660, 200), new Vector2(660, 60));
                DrawInfoBox(new Rectangle(550, 200, 270, 150), true, "This is your loadout." + Environment.NewLine + Environment.NewLine +
                    "Your loadout contains your class spell and up to 4 other spells.");
                DrawHighlightBox(new Rectangle(545, 5, 200, 60));
            }
            if (current_slide == 4)
            {
                DrawArrow(new Vector2(660, 200), new Vector2(565, 60));
                DrawInfoBox(new Rectangle(550, 200, 270, 200), true, "This is your class spell." + DOUBLELINE +
                    "You can use your class ability with the " + uber_Misc.ColorText(Color.Yellow, Globals.key_special.ToString()) + " key.");
                DrawHighlightBox(new Rectangle(545, 5, 40, 60));
            }
            if (current_slide == 5)
            {
                DrawArrow(new Vector2(670, 200), new Vector2(670, 60));
                DrawInfoBox(new Rectangle(550, 200, 270, 200), true, "These are your slot spells." + DOUBLELINE +
                    "Spells can be placed and rearranged in these slots. Only 2 spells are active at a time. To switch" +
                    " between your active spells, simply hit the " + uber_Misc.ColorText(Color.Yellow, Globals.key_swap.ToString()) + " key.");
                DrawHighlightBox(new Rectangle(585, 5, 160, 60));
            }
            if (current_slide == 6)
            {
                DrawArrow(new Vector2(1040, 200), new Vector2(1040, 80));
                DrawInfoBox(new Rectangle(900, 260, 270, 200), true, "Buffs are displayed here." + DOUBLELINE +
                    "You can hover over a buff to see how it affects you. Your magic missile spell applies a buff to your spell cooldowns. Fire it and see how much the buff affects you.");
                DrawHighlightBox(new Rectangle(800, 5, 470, 70));
            }
            if (current_slide == 7)
            {
                DrawInfoBox(new Rectangle(560, 325, 200, 150), true, "While exploring a floor, you can hit the " + uber_Misc.ColorText(Color.Yellow, Globals.key_map.ToString()) + " key to view the map");
            }
            if (current_slide == 8)
            {
                DrawInfoBox(new Rectangle(1050, 325, 200, 150), true, "The " + uber_Misc.ColorText(Color.Yellow, Globals.key_statistics.ToString()) + " key can be pressed to view your current statistics.");
            }
            if (current_slide == 9)
            {
                DrawInfoBox(new Rectangle(1040, 325, 210, 150), true, "The " + uber_Misc.ColorText(Color.Yellow, Globals.key_inventory.ToString()) + " key will bring up your inventory. We will go there shortly.");
            }
            if (current_slide == 10)
            {
                // The five arrows aim near the screen points where the block for slide 9 placed
                // the rocks, from (900, 150) down to (900, 650).
                DrawArrow(new Vector2(700, 400), new Vector2(890, 160));
                DrawArrow(new Vector2(700, 400), new Vector2(990, 275));
                DrawArrow(new Vector2(700, 400), new Vector2(1100, 400));
                DrawArrow(new Vector2(700, 400), new Vector2(990, 525));
                DrawArrow(new Vector2(700, 400), new Vector2(890, 640));
                DrawInfoBox(new Rectangle(390, 300, 300, 200), true, "These are destructibles." + DOUBLELINE +
                    "Destructibles come in various forms, and are just obstacles in the room that can be destroyed. You can take cover behind them or just blow them up."
                    + DOUBLELINE + "Destructibles have a small chance to drop Runes and Healthpacks.");
            }
            // Slide 11 has no box of its own. Update saved the last rock's screen position on that
            // slide, so this arrow leads to the spot where it stood.
            if (current_slide == 12)
            {
                DrawArrow(new Vector2(700, 400), last_object_position);
                DrawInfoBox(new Rectangle(530, 300, 240, 200), true, "A healthpack dropped!" + DOUBLELINE +
                    "Picking up healthpacks restore your life. You can not exceed your maximum life.");
            }
            if (current_slide == 14)
            {
                // Same five points as the rats spawned by the block for slide 13.
                DrawArrow(new Vector2(700, 400), new Vector2(890, 160));
                DrawArrow(new Vector2(700, 400), new Vector2(990, 275));
                DrawArrow(new Vector2(700, 400), new Vector2(1100, 400));
                DrawArrow(new Vector2(700, 400), new Vector2(990, 525));
                DrawArrow(new Vector2(700, 400), new Vector2(890, 640));
                DrawInfoBox(new Rectangle(440, 260, 300, 200), true, "These are enemies." + DOUBLELINE +
                    "Enemies come in various forms, and will try to kill you. These rats are relatively harmless, but will attempt to bite you. " +
                    "Some enemies will be large, small, fast, slow, or cast very deadly spells." + DOUBLELINE + "Enemies have a small chance to drop" +
                    " Runes and Healthpacks.");
            }
            if (current_slide == 16)
            {
                // Places the box in the quadrant opposite the rune: an X left of 640 puts the box
                // at x 800, otherwise 280; a Y above 360 puts it at y 500, otherwise 200. A rune
                // at (1000, 200), for example, gives a box at (280, 500), and the arrow runs from
                // its centre (395, 600) to the rune.
                Rectangle prefered_drop_rect = new Rectangle((last_object_position.X < 640) ? 800 : 280, (last_object_position.Y < 360) ? 500 : 200, 230, 200);
                DrawArrow(new Vector2(prefered_drop_rect.Center.X, prefered_drop_rect.Center.Y), last_object_position);
                DrawInfoBox(prefered_drop_rect, true, "A Speed Rune dropped!" + DOUBLELINE +
                    "Picking up runes adds them to your inventory. Runes can be used for creating and upgrading spells in your loadout.");
            }
            if (current_slide == 18)
            {
                // The text asks for the inventory key, which ThrottleControls turns into the next
                // slide.
                DrawInfoBox(new Rectangle(490, 200, 300, 280), true, "You have picked up a speed rune. Let's go to the inventory with the " + uber_Misc.ColorText(Color.Yellow, Globals.key_inventory.ToString()) + " key.");
            }
            if (current_slide == 19)
            {
                // Slides 19 to 24 have no blocks in LoadNextSlide except the one for 24, so Enter,
                // switched on by slide 18's block, steps through them.
                DrawInfoBox(new Rectangle(490, 200, 300, 280), true, "This is your inventory." + DOUBLELINE +
                    "Here you can see your stats, runes, spells, and combiners. The inventory screen is also where you perform spell upgrades and combine" +
                    " runes to create spells.");
            }
            if (current_slide == 20)
            {
                DrawArrow(new Vector2(500, 280), new Vector2(500, 380));
                DrawInfoBox(new Rectangle(360, 100, 300, 180), true, "These are your player stats." + DOUBLELINE +
                    "This is information that describes the current state of your character.");
                DrawHighlightBox(new Rectangle(70, 390, 600, 220));
            }
            if (current_slide == 21)
            {
                DrawArrow(new Vector2(630, 230), new Vector2(510, 230));
                DrawInfoBox(new Rectangle(690, 160, 300, 180), true, "These are your inventory slots." + DOUBLELINE +
                    "This is where runes are kept that you have picked up. You can mouse over a rune to get more information about it.");
                DrawHighlightBox(new Rectangle(220, 120, 290, 260));
            }
            if (current_slide == 22)
            {
                DrawArrow(new Vector2(930, 270), new Vector2(790, 210));
                DrawInfoBox(new Rectangle(950, 270, 300, 180), true, "These are your combiner slots." + DOUBLELINE +
                    "Runes can be dropped into these slots to be combined into a spell.");
                DrawHighlightBox(new Rectangle(580, 120, 210, 140));
            }
            if (current_slide == 23)
            {
                DrawArrow(new Vector2(660, 160), new Vector2(850, 160));
                DrawInfoBox(new Rectangle(360, 100, 260, 180), true, "This is your loadout." + DOUBLELINE +
                    "Spells can be rearranged here by dragging and dropping spells onto other loadout slots.");
                DrawHighlightBox(new Rectangle(845, 130, 170, 80));
            }
            if (current_slide == 24)
            {
                DrawArrow(new Vector2(560, 240), new Vector2(750, 420));
                DrawInfoBox(new Rectangle(460, 125, 300, 180), true, "This is a spell demo area." + DOUBLELINE +
                    "Picking up or hovering over a spell will give you a preview of that spell. Try hovering over magic missile to give it a shot.");
                DrawHighlightBox(new Rectangle(770, 445, 450, 170));
            }
            if (current_slide == 25)
            {
                // On slides 25, 26, 28 and 29 the player acts in the inventory, and the matching
                // action callback at the bottom advances; slide 27 goes back to Enter.
                DrawInfoBox(new Rectangle(700, 160, 300, 180), true, "Let's create a spell." + Environment.NewLine + Environment.NewLine +
                    "First, pick up the Speed Rune by clicking on it.");
                DrawArrow(new Vector2(630, 230), new Vector2(510, 230));
            }
            if (current_slide == 26)
            {
                DrawInfoBox(new Rectangle(950, 270, 300, 180), true, "Place the speed rune in the combiner.");
                DrawArrow(new Vector2(930, 270), new Vector2(790, 210));
            }
            if (current_slide == 27)
            {
                DrawArrow(new Vector2(890, 240), new Vector2(760, 280));
                DrawInfoBox(new Rectangle(960, 100, 300, 180), true, "When the combiner contains runes, information about the spell being created is previewed. If the spell is undiscovered the name will not be revealed.");
                DrawHighlightBox(new Rectangle(585, 245, 175, 140));
            }
            if (current_slide == 28)
            {
                DrawArrow(new Vector2(880, 210), new Vector2(720, 210));
                DrawInfoBox(new Rectangle(910, 180, 300, 180), true, "Click the combine button to create a spell with your Speed Rune.");
                DrawHighlightBox(new Rectangle(650, 180, 80, 80));
            }
            if (current_slide == 29)
            {
                DrawArrow(new Vector2(660, 160), new Vector2(850, 160));
                DrawInfoBox(new Rectangle(360, 100, 300, 180), true, "You have created a Kinetic Bolt spell. Combining a spell places it on your cursor. Click on an empty spell slot to place the spell in your loadout.");
                DrawHighlightBox(new Rectangle(845, 130, 170, 80));
            }
            if (current_slide == 30)
            {
                DrawArrow(new Vector2(960, 400), new Vector2(1180, 200));
                DrawArrow(new Vector2(660, 340), new Vector2(560, 340));
                DrawInfoBox(new Rectangle(760, 320, 270, 200), true, "To dispose of spells or runes, put them on their respective trash can.");
                DrawInfoBox(new Rectangle(460, 380, 130, 200), true, "Runes Trash");
                DrawInfoBox(new Rectangle(1000, 130, 140, 200), true, "Spells Trash");
            }
            if (current_slide == 31)
            {
                DrawInfoBox(new Rectangle(860, 300, 300, 180), true, "Now that you have made a new spell, lets exit the inventory screen with the " + uber_Misc.ColorText(Color.Yellow, Globals.key_inventory.ToString()) + " key and try it out.");
            }
            if (current_slide == 32)
            {
                // Slide 32 ends in Update once the rune from this rock has dropped and been picked
                // up.
                DrawInfoBox(new Rectangle(50, 300, 300, 200), false, "Try out your new Kinetic Bolt spell on this destructible.");
            }
            if (current_slide == 33)
            {
                DrawInfoBox(new Rectangle(490, 200, 300, 280), true, "You have picked up a speed rune. Let's go to the inventory with the " + uber_Misc.ColorText(Color.Yellow, Globals.key_inventory.ToString()) + " key where you can learn about upgrading spells.");
            }
            if (current_slide == 34)
            {
                DrawArrow(new Vector2(660, 210), new Vector2(480, 210));
                DrawInfoBox(new Rectangle(660, 175, 300, 180), true, "To upgrade a spell, first pick up your rune.");
            }
            if (current_slide == 35)
            {
                DrawArrow(new Vector2(920, 500), new Vector2(920, 190));
                DrawInfoBox(new Rectangle(760, 370, 300, 280), true, "To upgrade a spell, you must drop a rune on a spell that has that rune type as a component." + DOUBLELINE +
                    "For example:" + DOUBLELINE +
                    "To upgrade Kinetic Bolt you must drop a Speed Rune on it because it was created with a Speed Rune. Modifiers on runes are not applied to spells when upgrading them.");
            }
            if (current_slide == 36)
            {
                DrawInfoBox(new Rectangle(360, 100, 300, 280), true, "You have successfully upgraded your Kinetic Bolt spell. Notice the rune levels for Speed has increased. Kinetic Bolt received increased" +
                    " damage for every Speed Rune that is used to upgrade it. Let's exit the inventory screen and try out the improved " +
                    "Kinetic Bolt.");
            }
            if (current_slide == 38)
            {
                DrawArrow(new Vector2(730, 285), new Vector2(950, 285));
                DrawArrow(new Vector2(730, 525), new Vector2(950, 525));
                DrawInfoBox(new Rectangle(290, 310, 220, 280), true, "Hazards are obstacles that affect you negatively if you stand on them. Use hazards to " +
                    "outmaneuver enemies, or you can knock enemies on to them.");
                DrawInfoBox(new Rectangle(590, 250, 150, 70), true, "Fire hazards burn you");
                DrawInfoBox(new Rectangle(590, 490, 150, 70), true, "Ice hazards slow you");
            }
            if (current_slide == 39)
            {
                // Boxes on slides 39 and 40 pass false for never_fade, so they turn translucent
                // when the unlocked player walks under them.
                DrawInfoBox(new Rectangle(490, 200, 300, 280), false, "Try stepping on the hazards. The fire hazard will not hurt you in the tutorial.");
            }
            if (current_slide == 40)
            {
                DrawInfoBox(new Rectangle(490, 200, 300, 280), false, "Room buffs are buffs that are applied to everyone in the room and are always active. Room buffs can modify rune levels, move speed, bullet speed, and many other stats. Room buffs are randomly generated and their potency increases on higher difficulties and lower floors.");
            }
            if (current_slide == 41)
            {
                DrawArrow(new Vector2(700, 400), new Vector2(1050, 400));
                DrawInfoBox(new Rectangle(390, 300, 300, 200), true, "This is a champion." + DOUBLELINE +
                    "Any normal enemy can randomly be a champion. Champions have improved stats. They are tougher, stronger, and faster too. Champions are the " +
                    "only enemies that drop combiners aside from bosses.");
            }
            if (current_slide == 43)
            {
                // Same opposite-quadrant rule as slide 16, but with the upper row at y 100 and a
                // 300-wide box. The arrow starts at height 400 from the box edge nearer the
                // combiner. A combiner at (1100, 400), for example, gives a box at (280, 100); its
                // left edge 280 is not right of 1100, so the arrow starts from the right edge,
                // (580, 400).
                Rectangle prefered_drop_rect = new Rectangle((last_object_position.X < 640) ? 800 : 280, (last_object_position.Y < 360) ? 500 : 100, 300, 200);
                DrawArrow(new Vector2((prefered_drop_rect.X > last_object_position.X) ? prefered_drop_rect.X : prefered_drop_rect.X + prefered_drop_rect.Width, 400), last_object_position);
                DrawInfoBox(prefered_drop_rect, true, "A combiner dropped." + DOUBLELINE +
                    "Combiners are used to create double and triple spells. If you have 2 runes you will need a double combiner, if you have 3 runes you will" +
                    " need a triple combiner.");
            }
            if (current_slide == 45)
            {
                DrawInfoBox(new Rectangle(860, 300, 300, 180), true, "You have grabbed a combiner, lets go to the inventory screen with the " + uber_Misc.ColorText(Color.Yellow, Globals.key_inventory.ToString()) + " key and look at the combiner.");
            }
            if (current_slide == 46)
            {
                DrawArrow(new Vector2(860, 170), new Vector2(560, 170));
                DrawInfoBox(new Rectangle(750, 100, 300, 210), true, "This is the number of combiners you currently have." + DOUBLELINE +
                    "Now that you have a double combiner, you would be able to make a spell with 2 runes." + DOUBLELINE +
                    "You can view the list of all discovered spells in the Runedex. The Runedex is accessible from the Main Menu as well. You can check it out after the tutorial." +
                    " You're 97% done! " +
                    "Let's return to the game screen with the " + uber_Misc.ColorText(Color.Yellow, Globals.key_inventory.ToString()) + " key.");
                DrawHighlightBox(new Rectangle(485, 120, 80, 100));
                DrawArrow(new Vector2(150, 470), new Vector2(150, 190));
                DrawInfoBox(new Rectangle(100, 370, 300, 210), true, "Runedex");
                DrawHighlightBox(new Rectangle(100, 160, 100, 30));
            }
            if (current_slide == 47)
            {
                DrawArrow(new Vector2(700, 400), new Vector2(1050, 400));
                DrawInfoBox(new Rectangle(390, 250, 300, 220), true, "These are stairs." + DOUBLELINE +
                    "A random room in each floor will contain the way down to the next floor. Upon transitioning between floors, you have to option to save and exit the game to resume at a later " +
                    "time. You can only save progress to continue during floor transitions and each in-progress game can only be loaded once. Touch the stairs to complete the tutorial.");
            }
            ScreenManager.SpriteBatch.End();
        }

        /// <summary>
        /// Runs every frame: it forces the player's life, ages the click delay and, in the full
        /// tutorial, advances slides whose goal is a state of the room. base.Update gets false for
        /// both focus flags, so the overlay keeps updating while another screen has focus or covers
        /// it.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, false, false);
            click_delay -= (float)gameTime.ElapsedGameTime.TotalSeconds;
            // Life is refilled every frame. On slide 13 it is held 30 below maximum instead, so
            // the healthpack the player must pick up has life to restore.
            if (current_slide != 13)
            {
                RoomController.players[0].current_hp = RoomController.players[0].max_hp;
            }
            else
            {
                RoomController.players[0].current_hp = RoomController.players[0].max_hp - 30;
            }
            // The topic tutorials watch their own slides.
            if (!full_tutorial)
                return;
            // Slide 44 ends once no pickup object remains in the room.
            if (current_slide == 44) // Pickup combiner
            {
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Pickup) == 0)
                {
                    LoadNextSlide();
                }
            }
            if (current_slide == 42) // Kill the champion rat
            {
                // While the champion lives, its screen position is copied every frame. When it
                // dies, last_object_position holds where it was last seen, and slide 43's arrow
                // points there.
                Updatable ud_enemy = screen_source.objects.Find(u => u.updatable_type == UpdatableType.Enemy);
                if (ud_enemy != null && ud_enemy.body != null)
                    last_object_position = screen_source.Camera.ConvertWorldToScreen(ud_enemy.body.Position);
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Enemy) == 0)
                {
                    LoadNextSlide();
                }
            }
            // Slide 37 ends when no destructible remains, including the rock spawned by the block
            // for slide 36.
            if (current_slide == 37) // Hazards 
            {
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Destructible) == 0)
                {
                    LoadNextSlide();
                }
            }
            // Two phases keep this slide from finishing before the rune exists. Update first waits
            // until exactly one pickup is present (the rune dropped by the rock from slide 31's
            // block), then advances once the count is back to zero. The block for slide 31 cleared
            // last_object_processed.
            if (current_slide == 32)
            {
                if (!last_object_processed)
                {
                    if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Pickup) == 1)
                    {
                        last_object_processed = true;
                    }
                }
                if (last_object_processed)
                {
                    if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Pickup) == 0)
                    {
                        LoadNextSlide();
                    }
                }
            }
            // Slide 17 ends when no pickup remains, so the dropped speed rune must have been
            // collected.
            if (current_slide == 17) // Pickup speed rune
            {
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Pickup) == 0)
                {
                    LoadNextSlide();
                }
            }
            if (current_slide == 15) // Kill some rats
            {
                // When one rat remains, its position is tracked for slide 16's arrow, and a Speed
                // rune entry is added to its drop table. last_object_processed, cleared by the
                // block for slide 13, keeps that entry from being added again every frame.
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Enemy) == 1)
                {
                    Updatable ud_enemy = screen_source.objects.Find(u => u.updatable_type == UpdatableType.Enemy);
                    if (ud_enemy.body != null)
                        last_object_position = screen_source.Camera.ConvertWorldToScreen(ud_enemy.body.Position);
                    if (!last_object_processed)
                    {
                        (ud_enemy as Enemy).drop_table.AddEntry(100.0f, DropTable.DropRune, new RuneDropperData(Enums.Runes.Speed, 1));
                        last_object_processed = true;
                    }
                }
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Enemy) == 0)
                {
                    LoadNextSlide();
                }
            }
            // Slide 13 ends when no pickup remains.
            if (current_slide == 13) // Healthpack pickup
            {
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Pickup) == 0)
                {
                    LoadNextSlide();
                }
            }
            // The last rock standing gets a healthpack entry on its drop table once, and its
            // screen position is saved for slide 12's arrow. With only the five rocks from slide
            // 9's block in the room, this happens after four are broken. The slide ends when none
            // is left.
            if (current_slide == 11) // Wait for destructible to drop health
            {
                if (!last_object_processed)
                {
                    if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Destructible) == 1)
                    {
                        Updatable ud_destructible = screen_source.objects.Find(u => u.updatable_type == UpdatableType.Destructible);
                        (ud_destructible as Destructible).drop_table.AddEntry(100.0f, DropTable.DropHealthpack, null);
                        last_object_processed = true;
                        last_object_position = screen_source.Camera.ConvertWorldToScreen(ud_destructible.body.Position);
                    }
                }
                if (screen_source.objects.Count(u => u.updatable_type == UpdatableType.Destructible) == 0)
                {
                    LoadNextSlide();
                }
            }
            base.PostDraw(gameTime);
        }

        /// <summary>
        /// Clears the screen manager's reference to the overlay when the screen goes away.
        /// </summary>
        public override void LeaveScreen()
        {
            ScreenManager.Tutorial_Overlay_Screen = null;
        }

        /// <summary>
        /// Short form: a box that may fade when the player stands under it.
        /// </summary>
        protected void DrawInfoBox(Rectangle destination, string text)
        {
            DrawInfoBox(destination, false, text);
        }
        /// <summary>
        /// Sizes the box from the text rather than from destination. The text is wrapped at
        /// destination.Width minus 40, with colour codes stripped so the markup does not count
        /// toward the width. The box is the wrapped size plus 20 pixels of padding on each side,
        /// and destination.Height is ignored. For example, width 300 wraps at 260 pixels, and text
        /// measuring 250 by 90 gives a 290 by 130 box.
        /// </summary>
        protected void DrawInfoBox(Rectangle destination, bool never_fade, string text)
        {
            Color info_color = Color.White;
            Vector2 player_position = ScreenManager.Game_Screen.Camera.ConvertWorldToScreen(RoomController.players[0].body.Position);
            Vector2 info_measurement = Vector2.Zero;
            string str_info_wrapped = Globals.StringMultilinePixels(uber_Misc.ClearColorCodeText(text), destination.Width - 40, ScreenManager.Fonts.DetailsFont);
            info_measurement = ScreenManager.Fonts.DetailsFont.MeasureString(str_info_wrapped);
            Rectangle newRectangle = new Rectangle(destination.X, destination.Y, uber_Misc.Round(info_measurement.X + 40), uber_Misc.Round(info_measurement.Y + 40));
            // The box fades to alpha 120 when the player's screen position falls inside it, so it
            // does not hide the player while they can move. Locked controls and never_fade keep it
            // opaque.
            if (!never_fade && !controls_locked && newRectangle.Contains((int)player_position.X, (int)player_position.Y))
            {
                info_color = uber_Misc.ApplyAlpha(Color.White, 120);
            }
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_panel_background, newRectangle, info_color);
            uber_Misc.DrawRectangleTexture(ScreenManager.SpriteBatch, newRectangle, DataLoader.UI_panel_border);
            // The original text, colour codes included, is drawn 20 pixels in from the corner,
            // using the same wrap width that was used for measuring.
            uber_Misc.DrawTextInABox(ScreenManager.Fonts.DetailsFont, destination.Width - 40, new Vector2(destination.X + 20, destination.Y + 20), ScreenManager, info_color, text);
        }
        /// <summary>
        /// The forms the topic tutorials use. The primary box of a slide also says "click to
        /// continue" while a click is awaited; without text, the box shows the objective.
        /// </summary>
        protected void DrawInfoBox(bool primary, Rectangle destination, string text)
        {
            DrawInfoBox(primary, destination, false, text);
        }
        /// <summary>
        /// Objective-only box; it never fades.
        /// </summary>
        protected void DrawInfoBox(bool primary, Rectangle destination)
        {
            DrawInfoBox(primary, destination, true, objective);
        }
        protected void DrawInfoBox(bool primary, Rectangle destination, bool never_fade, string text)
        {
            // Only the primary box of a slide gets the click prompt, and only while
            // waiting_for_click is set.
            if (primary && waiting_for_click)
                text += DOUBLELINE + uber_Misc.ColorText(Color.Yellow, GameText.TutorialClickContinue);
            DrawInfoBox(destination, never_fade, text);
        }

        /// <summary>
        /// Lets a left click advance the slide after delay seconds, so the click that opened this
        /// slide does not also skip it.
        /// </summary>
        protected void SetClickForNext(float delay = 0.25f)
        {
            waiting_for_click = true;
            click_delay = delay;
        }

        /// <summary>
        /// Ends a topic tutorial: marks it completed and goes back to the main menu.
        /// </summary>
        protected void TutorialDone()
        {
            // Completion is stored under the enum's integer value, so tutorial_id must be set
            // before this runs and must index into tutorials_completed.
            Globals.tutorials_completed[(int)tutorial_id] = true;
            ExitScreen();
            LoadingScreen.Load(ScreenManager, true, "Loading Menu...", new BackgroundScreen(), new MainMenuScreen(true));
        }

        /// <summary>
        /// Display name for a tutorial id; any id without a case falls through to the fixed
        /// "Advanced Mechanics" name.
        /// </summary>
        public static string GetTutorialName(Enums.TutorialID id)
        {
            switch (id)
            {
                case Enums.TutorialID.ControlsUI: return GameText.ControlsTutorialName;
                case Enums.TutorialID.EnemiesObjectsItems: return GameText.EnemiesTutorialName;
                case Enums.TutorialID.BasicSpells: return GameText.BasicSpellsTutorialName;
                case Enums.TutorialID.AdvancedSpells: return GameText.AdvancedSpellsTutorialName;
                case Enums.TutorialID.Rooms: return GameText.RoomsTutorialName;
                case Enums.TutorialID.CharacterImprovement: return GameText.CharacterTutorialName;
                default: return "Advanced Mechanics";
            }
        }

        /// <summary>
        /// Two-pixel yellow outline around destination.
        /// </summary>
        protected void DrawHighlightBox(Rectangle destination)
        {
            uber_Misc.DrawBorderAroundRectangle(ScreenManager.SpriteBatch, destination, Color.Yellow, 2);
        }
        /// <summary>
        /// Draws only an arrowhead: arrow_from sets its direction, and nothing is drawn there. The
        /// head's origin is the middle of its left edge, and it is placed 1.1 head-widths back from
        /// arrow_to along the direction, so its far edge stops a tenth of a width short of the
        /// target. For example, from (90, 600) to (90, 680) the angle is π/2, and a 20-pixel head
        /// spans y 658 to 678.
        /// </summary>
        protected void DrawArrow(Vector2 arrow_from, Vector2 arrow_to)
        {
            float arrow_rotation = (float)Math.Atan2(arrow_to.Y - arrow_from.Y, arrow_to.X - arrow_from.X);
            Vector2 arrow_modified_position = arrow_to - (uber_Misc.GetDirectionVectorFromRadians(arrow_rotation) * (float)arrow_head.Width * 1.1f);
            ScreenManager.SpriteBatch.Draw(arrow_head, arrow_modified_position, null, Color.White,
                arrow_rotation, uber_Misc.Round(new Vector2(0, arrow_head.Height / 2)),
                1, SpriteEffects.None, 0);
        }

        /// <summary>
        /// Each block tests the slide being left and prepares the next one, and current_slide rises
        /// by one at the end. So the block for current_slide == 9 sets up what slide 10 shows,
        /// which is why slide 10's text describes rocks spawned there. Slides without a block keep
        /// whatever flags the previous block set. Callers are Enter, clicks, the inventory key,
        /// Update and the action callbacks.
        /// </summary>
        public virtual void LoadNextSlide()
        {
            // Leaving the welcome slide unlocks play so slide 1 can practise moving and shooting;
            // leaving slide 1 locks it again.
            if (current_slide == 0)
            {
                objective = "Hit enter to continue";
                controls_locked = false;
                waiting_for_enter = true;
            }
            if (current_slide == 1)
            {
                controls_locked = true;
            }
            // For slide 5, movement, inventory, class spell, map, statistics and pause are
            // forbidden while play is unlocked, which leaves the swap key, and ThrottleControls
            // also drops the mouse buttons. For slide 6, swap joins the set and the mouse returns
            // so the magic missile can be fired.
            if (current_slide == 4)
            {
                SetForbiddenKeys(Globals.key_down, Globals.key_up, Globals.key_left, Globals.key_right, Globals.key_inventory, Globals.key_special,
                    Globals.key_map, Globals.key_statistics, Globals.key_pause);
                controls_locked = false;
            }
            if (current_slide == 5)
            {
                SetForbiddenKeys(Globals.key_down, Globals.key_up, Globals.key_left, Globals.key_right, Globals.key_inventory, Globals.key_special,
                    Globals.key_map, Globals.key_statistics, Globals.key_pause, Globals.key_swap);
            }
            // From slide 7 on, only the inventory and pause keys are held back.
            if (current_slide == 6)
            {
                SetForbiddenKeys(Globals.key_inventory, Globals.key_pause);
            }
            // Slide 10's scene. The player is moved 300 pixels left of the room's camera centre,
            // converted to simulation units, stopped, and locked. Five rocks with emptied drop
            // tables and a light each are then placed at fixed screen points turned into world
            // positions.
            if (current_slide == 9) // Player has now made some destructibles in order to play with weapons
            {
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(300, 0));
                RoomController.players[0].body.ResetDynamics();
                controls_locked = true;
                Destructible_CaveRock16 stone_destructible = new Destructible_CaveRock16(ScreenManager.Game_Screen, ScreenManager.Game_Screen.Camera.ConvertScreenToWorld(new Vector2(900, 150)), -1);
                stone_destructible.FinalizeSetup();
                stone_destructible.ClearDropTable();
                stone_destructible.LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true);
                ScreenManager.Game_Screen.objects.Add(stone_destructible);
                stone_destructible = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 275)), -1);
                stone_destructible.FinalizeSetup();
                stone_destructible.ClearDropTable();
                stone_destructible.LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true);
                ScreenManager.Game_Screen.objects.Add(stone_destructible);
                stone_destructible = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400)), -1);
                stone_destructible.FinalizeSetup();
                stone_destructible.ClearDropTable();
                stone_destructible.LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true);
                ScreenManager.Game_Screen.objects.Add(stone_destructible);
                stone_destructible = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 525)), -1);
                stone_destructible.FinalizeSetup();
                stone_destructible.ClearDropTable();
                stone_destructible.LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true);
                ScreenManager.Game_Screen.objects.Add(stone_destructible);
                stone_destructible = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(900, 650)), -1);
                stone_destructible.FinalizeSetup();
                stone_destructible.ClearDropTable();
                stone_destructible.LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true);
                ScreenManager.Game_Screen.objects.Add(stone_destructible);
            }
            // Slide 11 is played rather than read. Enter is switched off, play is unlocked, and
            // Update advances once every destructible is gone. last_object_processed is reset so
            // Update can tag the last rock.
            if (current_slide == 10) //wait for the player to kill the destructibles and continue down
            {
                waiting_for_enter = false;
                controls_locked = false;
                SetForbiddenKeys(Globals.key_inventory, Globals.key_pause);
                last_object_processed = false;
                objective = "Destroy all the destructibles to continue";
            }
            // Slide 12 is read with Enter while play is locked.
            if (current_slide == 11) // Wait for the destructible to get deleted and move to the next slide
            {
                waiting_for_enter = true;
                last_object_processed = false;
                controls_locked = true;
                this.objective = "Press enter to continue";
            }
            // Slide 13 unlocks play; Update advances once the healthpack is picked up.
            if (current_slide == 12) // Pickup healthpack
            {
                waiting_for_enter = false;
                controls_locked = false;
                objective = "Pick up the healthpack to continue";
            }
            // Slide 14's scene. The player is reset as for slide 10, and five rats with emptied
            // drop tables are spawned at the same five points with only the Draw and UpdateTexture
            // flags. They stay that way until the block for slide 14 calls Activate.
            if (current_slide == 13) // Rats!  (They don't bite.)
            {
                waiting_for_enter = true;
                controls_locked = true;
                objective = "Press enter to continue";
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(300, 0));
                RoomController.players[0].body.ResetDynamics();
                controls_locked = true;
                last_object_processed = false;
                Enemy_Rat rat = new Enemy_Rat(screen_source, -1);
                rat.LoadContent();
                rat.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(900, 150));
                rat.ClearDropTable();
                rat.FinalizeSetup();
                rat.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
                screen_source.objects.Add(rat);
                rat = new Enemy_Rat(screen_source, -1);
                rat.LoadContent();
                rat.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 275));
                rat.ClearDropTable();
                rat.FinalizeSetup();
                rat.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
                screen_source.objects.Add(rat);
                rat = new Enemy_Rat(screen_source, -1);
                rat.LoadContent();
                rat.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400));
                rat.ClearDropTable();
                rat.FinalizeSetup();
                rat.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
                screen_source.objects.Add(rat);
                rat = new Enemy_Rat(screen_source, -1);
                rat.LoadContent();
                rat.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 525));
                rat.ClearDropTable();
                rat.FinalizeSetup();
                rat.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
                screen_source.objects.Add(rat);
                rat = new Enemy_Rat(screen_source, -1);
                rat.LoadContent();
                rat.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(900, 650));
                rat.ClearDropTable();
                rat.FinalizeSetup();
                rat.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
                screen_source.objects.Add(rat);
            }
            // Slide 15 activates the rats and sets the kill objective; Update advances when no
            // enemy is left.
            if (current_slide == 14) // Rats again!  (Still don't bite.)
            {
                objective = "Kill all the rats to continue";
                waiting_for_enter = false;
                controls_locked = false;
                SetForbiddenKeys(Globals.key_inventory, Globals.key_pause);
                foreach (Updatable ud in screen_source.objects)
                {
                    if (ud.updatable_type == UpdatableType.Enemy) ud.Activate();
                }
            }
            // Slide 16 is read with Enter while play is locked.
            if (current_slide == 15) // Kill them!
            {
                controls_locked = true;
                objective = "Press enter to continue";
                waiting_for_enter = true;
            }
            // Slide 17 unlocks play for collecting the rune the last rat dropped.
            if (current_slide == 16) // Picking up a speed rune
            {
                objective = "Pick up the Speed Rune to continue";
                waiting_for_enter = false;
                controls_locked = false;
                SetForbiddenKeys(Globals.key_inventory, Globals.key_pause);
                foreach (Updatable ud in screen_source.objects)
                {
                    if (ud.updatable_type == UpdatableType.Enemy) ud.Activate();
                }
            }
            // Slide 18's objective names the bound inventory key, and only pause is forbidden, so
            // the key reaches ThrottleControls.
            if (current_slide == 17) // Pickup speed rune
            {
                objective = "Press the " + Globals.key_inventory + " key to continue";
                SetForbiddenKeys(Globals.key_pause);
            }
            // Slide 19 onward shows the inventory and is read with Enter. The grab switches are
            // cleared, and the inventory key is filtered out until the block for slide 30 sets
            // only pause.
            if (current_slide == 18)
            {
                spells_grabbable = false;
                runes_grabbable = false;
                objective = "Press enter to continue";
                waiting_for_enter = true;
                SetForbiddenKeys(Globals.key_pause, Globals.key_inventory);
            }
            // Slide 25 makes runes grabbable and turns Enter off; RunePickedUp advances.
            if (current_slide == 24) // Pick up the rune
            {
                runes_grabbable = true;
                waiting_for_enter = false;
                objective = "Grab the Speed Rune to continue";
            }
            if (current_slide == 25) // Put the rune in the combiner
            {
                objective = "Put the rune in the combiner to continue";
            }
            // Slide 27 is read with Enter, with runes locked again.
            if (current_slide == 26)
            {
                runes_grabbable = false;
                objective = "Hit enter to continue";
                waiting_for_enter = true;
            }
            // Slide 28 enables the combine button; CombinerCombined advances.
            if (current_slide == 27) // Hit the combine button
            {
                combine_clickable = true;
                waiting_for_enter = false;
                objective = "Hit the combine button to continue";
            }
            // Slide 29 lets the new spell be placed; SpellPlacedInEmptySlot advances.
            if (current_slide == 28) // Drop the spell
            {
                combine_clickable = false;
                spells_grabbable = true;
                objective = "Place the spell in a spell slot to continue";
            }
            // Slide 30 is read with Enter.
            if (current_slide == 29)
            {
                spells_grabbable = false;
                objective = "Hit enter to continue";
                waiting_for_enter = true;
            }
            // Slide 31 waits for the inventory key, with Enter off and only pause forbidden.
            if (current_slide == 30)
            {
                objective = "Press the " + Globals.key_inventory + " key to continue";
                waiting_for_enter = false;
                SetForbiddenKeys(Globals.key_pause);
            }
            // Slide 32's rock carries a single Speed rune entry on a cleared drop table.
            // last_object_processed is cleared for Update's two-phase check.
            if (current_slide == 31) // Kill a destructible with the spell
            {
                objective = "Kill the destructible to continue";
                SetForbiddenKeys(Globals.key_pause, Globals.key_inventory);
                last_object_processed = false;
                Destructible_CaveRock16 stone_destructible = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400)), -1);
                stone_destructible.FinalizeSetup();
                stone_destructible.ClearDropTable();
                stone_destructible.drop_table.AddEntry(100.0f, DropTable.DropRune, new RuneDropperData(Enums.Runes.Speed));
                ScreenManager.Game_Screen.objects.Add(stone_destructible);
            }
            // Slide 33 waits for the inventory key again.
            if (current_slide == 32)
            {
                objective = "Press the " + Globals.key_inventory + " key to continue";
                SetForbiddenKeys(Globals.key_pause);
            }
            // Slide 34 makes runes grabbable; RunePickedUp also handles slide 34.
            if (current_slide == 33) // UPGRADING
            {
                runes_grabbable = true;
                objective = "Grab the rune to continue";
                SetForbiddenKeys(Globals.key_pause, Globals.key_inventory);
            }
            if (current_slide == 34) // Drop the rune on the kinetic bolt spell
            {
                objective = "Drop the rune on your Kinetic Bolt spell to continue";
            }
            // Slide 36 waits for the inventory key, with runes no longer grabbable.
            if (current_slide == 35) // Tell the player about upgrading mechanics
            {
                runes_grabbable = false;
                objective = "Press the " + Globals.key_inventory + " key to continue";
                SetForbiddenKeys(Globals.key_pause);
            }
            // Slide 37's rock has no drops; Update advances when all destructibles are gone.
            if (current_slide == 36) // Kill a destructible with the spell
            {
                objective = "Kill the destructible to continue";
                SetForbiddenKeys(Globals.key_pause, Globals.key_inventory);
                Destructible_CaveRock16 stone_destructible = new Destructible_CaveRock16(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400)), -1);
                stone_destructible.FinalizeSetup();
                stone_destructible.ClearDropTable();
                ScreenManager.Game_Screen.objects.Add(stone_destructible);
            }
            // Slide 38's scene. The player is moved 400 pixels left of centre, stopped, and locked
            // with Enter. A large fire pit and an ice patch are placed near the points that slide
            // 38's arrows end at.
            if (current_slide == 37) // Hazards
            {
                controls_locked = true;
                waiting_for_enter = true;
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(400, 0));
                RoomController.players[0].body.ResetDynamics();
                Hazard_Firepit_Large firepit = new Hazard_Firepit_Large(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 275)), -1, null);
                firepit.LoadContent();
                screen_source.objects.Add(firepit);
                Hazard_Icepatch_Large icepatch = new Hazard_Icepatch_Large(screen_source, screen_source.Camera.ConvertScreenToWorld(new Vector2(1000, 525)), -1, null);
                icepatch.LoadContent();
                screen_source.objects.Add(icepatch);
                objective = "Hit enter to continue";
            }
            // Slide 39 unlocks play so the hazards can be tried; Enter still advances.
            if (current_slide == 38)
            {
                controls_locked = false;
            }
            // For slide 40, every Buffplacer loses its physics body and is marked for removal,
            // then one room buff, id 66 at level 5, is appended and built. Reading
            // room_buffs_ids[0] and room_buff_levels[0] picks up the appended values only when
            // both lists were empty before.
            if (current_slide == 39)
            {
                foreach (Updatable ud in screen_source.objects)
                {
                    if (ud.updatable_type == UpdatableType.Buffplacer)
                    {
                        ud.body.Dispose();
                        ud.remove_me = true;
                    }
                }
                screen_source.current_room.room_buffs_ids.Add(66);
                screen_source.current_room.room_buff_levels.Add(5);
                Buff buff = Buff.CreateSpecificRoomBuff(screen_source.current_room.room_buffs_ids[0]);
                // When CreateSpecificRoomBuff returns null, the id and level stay recorded but no
                // buff is added.
                if (buff != null)
                {
                    buff.buff_data = MasterSpellObject.master_buff_list[buff.buff_data.unique_object_id].DeepCopy();
                    buff.buff_data.power_level_apply_function(buff.buff_data, screen_source.current_room.room_buff_levels[0]);
                    screen_source.current_room.room_buffs.Add(buff);
                }
            }
            // Slide 41's scene. Room buffs are cleared, the player is reset, and one champion rat
            // is placed, inactive like the earlier rats, with a single combiner entry on its
            // cleared drop table.
            if (current_slide == 40) // Room buffs
            {
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(400, 0));
                RoomController.players[0].body.ResetDynamics();
                screen_source.current_room.room_buffs.Clear();
                controls_locked = true;
                Enemy_Rat boss = new Enemy_Rat(screen_source, -1);
                boss.is_champion = true;
                boss.LoadContent();
                boss.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400));
                boss.FinalizeSetup();
                boss.ClearDropTable();
                boss.drop_table.AddEntry(100, DropTable.DropCombiner, 2);
                boss.active = Enums.ActiveState.Draw | Enums.ActiveState.UpdateTexture;
                screen_source.objects.Add(boss);
            }
            // Slide 42 activates the champion and unlocks play; Update tracks it and advances when
            // no enemy remains.
            if (current_slide == 41) // Champions
            {
                foreach (Updatable ud in screen_source.objects)
                {
                    if (ud.updatable_type == UpdatableType.Enemy) ud.Activate();
                }
                waiting_for_enter = false;
                objective = "Kill the champion rat to continue";
                controls_locked = false;
            }
            // Slide 43 is read with Enter while play is locked.
            if (current_slide == 42) // Champions
            {
                waiting_for_enter = true;
                objective = "Hit enter to continue";
                controls_locked = true;
            }
            // Slide 44 unlocks play; Update advances once no pickup remains.
            if (current_slide == 43) // Pickup combiner
            {
                waiting_for_enter = false;
                objective = "Pick up the combiner to continue";
                controls_locked = false;
            }
            // Slides 45 and 46 both advance on the inventory key through ThrottleControls, with
            // only pause forbidden.
            if (current_slide == 44) // Open the inventory
            {
                objective = "Press the " + Globals.key_inventory + " key to continue";
                SetForbiddenKeys(Globals.key_pause);
            }
            if (current_slide == 45)
            {
                waiting_for_enter = false;
                objective = "Press the " + Globals.key_inventory + " key to continue";
                SetForbiddenKeys(Globals.key_pause);
            }
            // Slide 47's scene. The player is reset 400 pixels left of centre and locked with
            // Enter, and stairs are placed at screen point (1100, 400), near where slide 47's
            // arrow ends.
            if (current_slide == 46)
            {
                RoomController.players[0].body.Position = ConvertUnits.ToSimUnits(ScreenManager.Game_Screen.current_room.camera_center_position - new Vector2(400, 0));
                RoomController.players[0].body.ResetDynamics();
                waiting_for_enter = true;
                objective = "Hit enter to continue";
                controls_locked = true;
                Stairs stairs = new Stairs(screen_source, -1);
                stairs.body.Position = screen_source.Camera.ConvertScreenToWorld(new Vector2(1100, 400));
                screen_source.objects.Add(stairs);
            }
            // Slide 48 unlocks play with the stairs objective; no block in this method reacts to
            // slide 48.
            if (current_slide == 47) // Stairs
            {
                waiting_for_enter = false;
                objective = "Touch the stairs to complete the tutorial";
                controls_locked = false;
            }
            // The counter moves only after the block has run, which is why every block tests the
            // slide being left.
            current_slide++;
            Globals.DEBUG("Now on slide " + current_slide);
        }

        /// <summary>
        /// Replaces the forbidden set rather than extending it; a call with no keys clears it.
        /// </summary>
        protected void SetForbiddenKeys(params Keys[] keys)
        {
            forbidden_keys.Clear();
            foreach (Keys k in keys)
            {
                forbidden_keys.Add(k);
            }
        }

        /// <summary>
        /// Action callbacks: each advances only on the slide that waits for that action, so calls
        /// on other slides do nothing. RunePickedUp serves slide 25 (combining) and slide 34
        /// (upgrading); both checks cannot fire in one call, because advancing from 25 leaves 26.
        /// </summary>
        public virtual void RunePickedUp()
        {
            if (current_slide == 25) LoadNextSlide();
            if (current_slide == 34) LoadNextSlide();
        }
        public virtual void RunePutInCombiner()
        {
            if (current_slide == 26) LoadNextSlide();
        }
        public virtual void CombinerCombined()
        {
            if (current_slide == 28) LoadNextSlide();
        }
        public virtual void SpellUpgraded()
        {
            if (current_slide == 35) LoadNextSlide();
        }
        public virtual void SpellPlacedInEmptySlot()
        {
            if (current_slide == 29) LoadNextSlide();
        }
    }
}
