/*
 * A tutorial overlay that walks the player through inventory, stats, experience and traits in
 * slides 0 to 7. ThrottleControls moves on from slides 0 and 1 when the inventory key is pressed,
 * and from slide 6 once the player has a trait; other input goes to the base class. LoadNextSlide
 * runs the setup for the coming slide before raising current_slide: unlocking controls, shrinking
 * or growing the player's bullets, spawning a portal, awarding XP and levelling up. Draw shows the
 * arrows, highlight boxes and info boxes for the current slide. All of these are drawn in one
 * SpriteBatch pass through the resolution transform.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Factories;
using FarseerPhysics.DebugViews;
using UberLibrary;

using Runers.ScreenSystem;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers.Objects;


namespace Runers.ScreenSystem
{
    public class TutorialOverlayCharacterImprovement : TutorialGameOverlayScreen
    {
        /// <summary>
        /// Slide 0 starts without waiting for a click, so only the inventory key moves it on; the
        /// objective text includes the key's current binding.
        /// </summary>
        public TutorialOverlayCharacterImprovement(ScreenManager sm, PhysicsGameScreen source) : base(sm, source)
        {
            total_slides = 7;
            objective = String.Format(GameText.TutorialEnterInventoryMessage, Globals.key_inventory.ToString());
            waiting_for_click = false;
        }

        public override void ThrottleControls(ref InputHelper input)
        {
            // player has pressed correct key for selection
            if (input.IsInventoryPress() && current_slide == 0)
            {
                LoadNextSlide();
            }

            else if (input.IsInventoryPress() && current_slide == 1) // next slide, but ignore the base class checks
            {
                LoadNextSlide();
            }   
            else
            {
                base.ThrottleControls(ref input);
            }

            // trait added (in case they levelled up and just pressed any key until they press the right one
            if (this.current_slide == 6 && RoomController.MyPlayer().traits.Count > 0)
            {
                LoadNextSlide();
            }
        }

        #region overrides
        /// <summary>
        /// The base overlay is drawn first, then this slide's extras in a separate batch. The
        /// coordinates are in virtual resolution units, scaled by
        /// Resolution.getTransformationMatrix.
        /// </summary>
        public override void Draw(Microsoft.Xna.Framework.GameTime gameTime)
        {
            base.Draw(gameTime);
            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            if (this.current_slide == 0)
            {
                DrawArrow(new Vector2(90,600), new Vector2(90,680));
                // The welcome text gets the tutorial character's name in yellow and two line
                // breaks as its format arguments.
                DrawInfoBox(true, new Rectangle(490, 200, 300, 0), String.Format(GameText.CharacterImprovementTutorialWelcome, UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.CharacterTutorialName), System.Environment.NewLine + System.Environment.NewLine));
                DrawInfoBox(false, new Rectangle(50, 400, 100, 0), String.Format(GameText.TutorialQuitPressMessage, UberLibrary.uber_Misc.ColorText(Color.Yellow, exit_key.ToString())));
                 
            }

            if (this.current_slide == 1)
            {
                DrawHighlightBox(new Rectangle(80, 450, 390, 120));
                DrawArrow(new Vector2(650, 510), new Vector2(460, 510));
                DrawInfoBox(true, new Rectangle(660, 390, 300, 240), GameText.CharacterImprovementTutorialInventoryStats);
            }

            if (this.current_slide == 2)
            {
                DrawInfoBox(true, new Rectangle(120, 240, 233, 50), false, GameText.CharacterImprovementTutorialBulletTest);                
            }

            if (this.current_slide == 3)
            {
                // The arguments fill the placeholders of CharacterImprovementTutorialTerms in
                // order: a double line break, then a yellow term and its definition for each stat,
                // separated by new lines. The damage-taken definition itself has the word for
                // defense formatted into it in yellow. Adding or reordering stats needs the text
                // changed to match.
                DrawInfoBox(true, new Rectangle(300, 200, 670, 150), true, String.Format(GameText.CharacterImprovementTutorialTerms, 
                    DOUBLELINE,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringMoveSpeed),
                    GameText.CharacterImprovementTutorialDefinitionMoveSpeed,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringDamageDealt),
                    GameText.CharacterImprovementTutorialDefinitionDamageDealt,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringDamageTaken),
                    String.Format(GameText.CharacterImprovementTutorialDefinitionDamageTaken, UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.CharacterImprovementTutorialDefinitionDefense)), 
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringCritDamage),
                    GameText.CharacterImprovementTutorialDefinitionCritDamage,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringCritDefense),
                    GameText.CharacterImprovementTutorialDefinitionCritDefense,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringCritChance),
                    GameText.CharacterImprovementTutorialDefinitionCritChance,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringCooldowns),
                    GameText.CharacterImprovementTutoriaDefinitionCooldown,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringBulletSize),
                    GameText.CharacterImprovementTutorialDefinitionBulletSize,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringBulletSpeed),
                    GameText.CharacterImprovementTutorialDefinitionBulletSpeed,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringBulletDuration),
                    GameText.CharacterImprovementTutorialDefinitionBulletDuration,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringKnockback),
                    GameText.CharacterImprovementTutorialDefinitionKnockback,
                    System.Environment.NewLine,
                    UberLibrary.uber_Misc.ColorText(Color.Yellow, GameText.StringDensity),
                    GameText.CharacterImprovementTutorialDefinitionDensity));
            }

            if (this.current_slide == 4)
            {
                DrawInfoBox(true, new Rectangle(300, 200, 270, 150), true, GameText.CharacterImprovementTutorialStatIncrease);
            }      
      
            if (this.current_slide == 5)
            {
                DrawInfoBox(true, new Rectangle(550, 200, 270, 200), true, GameText.CharacterImprovementTutorialKillingEnemies);
                DrawArrow(new Vector2(300, 200), new Vector2(300, 80));
                DrawHighlightBox(new Rectangle(65, 45, 420, 20));
                // A second, non-primary box in aqua labels the experience bar that the slide 5
                // arrow and highlight point to.
                DrawInfoBox(false, new Rectangle(230, 280, 170, 100), true, UberLibrary.uber_Misc.ColorText(Color.Aqua, GameText.CharacterImprovementTutorialExperienceBar));
            }

            if (this.current_slide == 6)
            {
                DrawInfoBox(true, new Rectangle(950, 200, 270, 200), true, GameText.CharacterImprovementTutorialSelectingTrait);
            }

            if (this.current_slide == 7)
            {
                DrawInfoBox(true, new Rectangle(500, 260, 270, 200), true, GameText.CharacterImprovementTutorialClearRooms);
            }

            ScreenManager.SpriteBatch.End();
        }

        /// <summary>
        /// Passes false for both focus flags, so the overlay keeps updating even when another
        /// screen has focus or covers it.
        /// </summary>
        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            base.Update(gameTime, false, false);
   
        }
        #endregion

        #region behavior
        /// <summary>
        /// Branches on the slide about to be shown, not the current one, and increments
        /// current_slide only after that slide's setup.
        /// </summary>
        public override void LoadNextSlide()
        {
            int next_slide = (current_slide + 1);

            if (next_slide == 1)
            {
                // next:click will work now
                controls_locked = false;
                waiting_for_click = false;
                objective = GameText.TutorialExitInventory;
            }

            if (next_slide == 2) // player now exits inventory (#1/7) couldn't use pressing key B as the .start() function pauses game
            {
       
                // Sets the player's bullet size to 2 for the bullet test that slide 2 describes.
                RoomController.MyPlayer().base_bullet_size = 2f;     

                objective = GameText.ControlsTutorialTouchPortalContinue;
                
                controls_locked = false;
                waiting_for_click = false;

                // #2/7
                Tutorial_Portal p = new Tutorial_Portal(this, -1);
                p.CreatePhysicalObject(screen_source.current_room.RoomCenter);
                screen_source.objects.Add(p);
            }
 
            if (next_slide == 3)
            {
                controls_locked = true;
                objective = GameText.TutorialClickContinue;
                SetClickForNext();
            }

            if (next_slide == 4)
            {
                SetClickForNext();
            }

            if (next_slide == 5)
            {
                // just go beyond level 1...
                RoomController.MyPlayer().AwardXP(100);

                SetClickForNext();
            }

            if (next_slide == 6)
            {
                // level up
                RoomController.MyPlayer().LevelUp();
                objective = GameText.TutorialSelectTrait;
                waiting_for_click = false;

            }

            // #7 completed the tutorial
            if (next_slide == 7)
            {
                objective = GameText.TutorialClickFinish;
                SetClickForNext();
            }

            // With total_slides at 7, leaving slide 7 makes next_slide 8, so TutorialDone is
            // called, and current_slide still goes on to 8.
            if (next_slide > total_slides)
                TutorialDone();

            current_slide++;
        }
        #endregion
     }
}
