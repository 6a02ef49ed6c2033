/*
 * A menu screen for picking the spells taken into a challenge. selected_spells holds five entries,
 * but only slots 1 to 4 are ever written. Each slot holds an index into the challenge's
 * spells_available list, or -1 when empty. HandleInput runs a three-mode state machine. In
 * SelectingSpell, the rotary wheel browses spells and Enter picks one. SpellSelected validates the
 * pick and moves to ChoosingSlot, where left/right picks a slot and Enter stores the spell.
 * Pressing up switches to SelectingSlot, where Enter empties a slot. DoneSelected and MenuCancel
 * both hand the list back to the challenge screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using UberLibrary;
using Runers.Objects;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.ScreenSystem
{
    class LoadoutSelectionScreen : MenuScreen
    {
        /// <summary>
        /// Key into ChallengeLibrary.challenges, used for the available spells, the spell limit and
        /// the begin function.
        /// </summary>
        int challengeid;

        /// <summary>
        /// Previews whichever spell the wheel is currently on.
        /// </summary>
        SpellDemoScreen demo_screen;
        //These are the spells we have selected
        List<int> selected_spells;

        LoadoutSelectMode mode = LoadoutSelectMode.SelectingSpell;
        /// <summary>
        /// Ranges from 1 to 4 and is clamped by the left/right checks in both slot modes.
        /// </summary>
        int spell_slot = 1;
        /// <summary>
        /// The wheel index held between SpellSelected and the Enter press in ChoosingSlot that
        /// writes it into a slot.
        /// </summary>
        int index_in_hand = -1;
        Texture2D arrow_tex;

        //the spell wheel
        uber_RotaryMenu rotary;
        /// <summary>
        /// MouseState.ScrollWheelValue is cumulative, so this stores the last value seen. The first
        /// reading is taken as a baseline, so an existing wheel offset does not spin the menu.
        /// </summary>
        int scrollWheelValue = 0;
        bool scrollWheelSet = false;

        /// <summary>
        /// An empty string hides the message. It is reset whenever HandleInput records a change.
        /// </summary>
        string status_message = "";

        #region Initialization
        /// <summary>
        /// Constructor.
        /// </summary>
        public LoadoutSelectionScreen(int challenge_id) :base("",false)
        {
            challengeid = challenge_id;
            // Five entries let slots 1 to 4 be indexed directly. Entry 0 stays -1.
            selected_spells = new List<int>(new int[] { -1, -1, -1, -1, -1 });
            HasCursor = true;
        }

        /// <summary>
        /// Load graphics content for the screen
        /// </summary>
        public override void LoadContent()
        {
            base.LoadContent();
            
            arrow_tex = ScreenManager.Content.Load<Texture2D>("Dump/jumparrow");

            rotary = new uber_RotaryMenu(ScreenManager.Fonts.MenuSpriteFont, new Vector2(Resolution.VWidth/2,200));
            rotary.opt_num_options_border = 3;
            rotary.opt_scale = 0.7f;
            rotary.opt_pixel_spacing = 180;

            // Entries are added in spells_available order, so a wheel index equals a position in
            // that list. FINISHED comes last, at index Count, and the preview check in HandleInput
            // relies on this.
            for (int i = 0; i < ChallengeLibrary.challenges[challengeid].spells_available.Count; i++)
            {
                rotary.AddMenuItem(MasterSpellObject.master_spell_list[ChallengeLibrary.challenges[challengeid].spells_available[i]].name,
                    null, SpellSelected);
            }
            rotary.AddMenuItem("FINISHED", null, DoneSelected);

            // Only slots 1 to 4 are copied from the existing loadout, so entry 0 keeps its -1.
            selected_spells[1] = ScreenManager.Challenge_Screen.current_loadout[1];
            selected_spells[2] = ScreenManager.Challenge_Screen.current_loadout[2];
            selected_spells[3] = ScreenManager.Challenge_Screen.current_loadout[3];
            selected_spells[4] = ScreenManager.Challenge_Screen.current_loadout[4];

            demo_screen = new SpellDemoScreen(ScreenManager);
            demo_screen.LoadContent();
            demo_screen.Initialize(new Point(500, 525),
                new Point(400, 400), new Point(880, 650));
        }

        private void DoneSelected(RotaryEntry entry)
        {
            // With all four slots empty, the loadout is not accepted and no message is shown.
            if (selected_spells[1] == -1 && selected_spells[2] == -1 &&
                selected_spells[3] == -1 && selected_spells[4] == -1)
            {
                return;
            }
            // The list itself is assigned, so later changes to selected_spells also change the
            // challenge screen's loadout.
            ScreenManager.Challenge_Screen.current_loadout = selected_spells;
            ChallengeLibrary.challenges[challengeid].begin_function.Invoke(ScreenManager);
        }

        private void SpellSelected(RotaryEntry entry)
        {
            // Entry 0 is always -1, so this counts filled slots. For example, with a limit of 2
            // and slots 1 and 3 filled, the count is 2 and the pick is refused. A full count
            // blocks the pick even if it would replace an occupied slot, so a slot must first be
            // emptied in SelectingSlot mode.
            if(selected_spells.FindAll(delegate(int i) { return i != -1; }).Count == ChallengeLibrary.challenges[challengeid].num_spells_allowed)
            {
                status_message = "You cannot use any more spells";
            }
            else if (rotary.GetMenuEntryIndex() == selected_spells[1] ||
                rotary.GetMenuEntryIndex() == selected_spells[2] ||
            rotary.GetMenuEntryIndex() == selected_spells[3] ||
            rotary.GetMenuEntryIndex() == selected_spells[4])
            {
                // FindIndex returns a list index, and list indices match slot numbers, so the
                // message names the slot directly.
                status_message = "This spell is already used in slot " + selected_spells.FindIndex(delegate(int i) { return i == rotary.GetMenuEntryIndex(); });
            }
            else
            {
                // No slot changes yet. The spell is held until Enter is pressed in ChoosingSlot.
                index_in_hand = rotary.GetMenuEntryIndex();
                mode = LoadoutSelectMode.ChoosingSlot;
            }
        }


        #endregion
        #region Update and Draw

        /// <summary>
        /// Handles input (move cursor, clicks), calling helper methods where appropriate
        /// </summary>
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // Records whether anything changed this frame. It drives the move sound, the preview
            // reload and the clearing of the status message.
            bool clearStatus = false;
            if (mode == LoadoutSelectMode.SelectingSpell)
            {           
                // Pressing up skips all wheel handling for the rest of this frame.
                if (input.IsNewKeyPress(Globals.key_up))
                {
                    mode = LoadoutSelectMode.SelectingSlot;
                    clearStatus = true;
                }
                else
                {
                    // Captures the baseline only once. The flag stops a genuine reading of 0 from
                    // being captured again.
                    if(scrollWheelValue == 0 && !scrollWheelSet)
                    {
                        scrollWheelValue = input.MouseState.ScrollWheelValue;
                        scrollWheelSet = true;
                    }
                    // Each pass sets scrollWheelValue to the current reading, so the loop runs at
                    // most once per call. It moves one entry per frame however far the wheel
                    // turned. For example, going from 120 to 360 gives one AddSelectedIndex, and
                    // the stored value becomes 360.
                    while(scrollWheelValue != input.MouseState.ScrollWheelValue)
                    {
                        if(scrollWheelValue > input.MouseState.ScrollWheelValue)
                        {
                            scrollWheelValue = input.MouseState.ScrollWheelValue;
                            rotary.SubtractSelectedIndex();
                        }
                        else if (scrollWheelValue < input.MouseState.ScrollWheelValue)
                        {
                            scrollWheelValue = input.MouseState.ScrollWheelValue;
                            rotary.AddSelectedIndex();
                        }
                        clearStatus = true;
                    }
                    // A and D are separate checks, so pressing both in one frame cancels out but
                    // still counts as a change.
                    if(input.IsNewKeyPress(Keys.A))
                    {
                        rotary.SubtractSelectedIndex();
                        clearStatus = true;
                    }
                    if (input.IsNewKeyPress(Keys.D))
                    {
                        rotary.AddSelectedIndex();
                        clearStatus = true;
                    }
                    if (clearStatus)
                    {
                        PlaySEMSoundEffect(Vector2.Zero, s_move, 0.2f);
                        
                        // The preview is skipped when the wheel is on FINISHED, whose index equals
                        // Count.
                        if(rotary.GetMenuEntryIndex() < ChallengeLibrary.challenges[challengeid].spells_available.Count){
                            demo_screen.LoadSpell((MasterSpellList)ChallengeLibrary.challenges[challengeid].spells_available[rotary.GetMenuEntryIndex()]);
                        }
                    }
                    if (input.IsNewKeyPress(Keys.Enter))
                    {
                        PlaySEMSoundEffect(Vector2.Zero, s_accept, 0.17f);
                        // Invokes the handler of the entry under the wheel: SpellSelected for a
                        // spell, DoneSelected for FINISHED.
                        rotary.CallSelectedEntry();
                    }
                    if (input.IsNewKeyPress(Keys.Escape))
                    {
                        MenuCancel();
                    }
                }
            }
            else if (mode == LoadoutSelectMode.ChoosingSlot)
            {
                if (input.IsNewKeyPress(Globals.key_left) && spell_slot > 1)
                {
                    spell_slot--;
                }
                if (input.IsNewKeyPress(Globals.key_right) && spell_slot < 4)
                {
                    spell_slot++;
                }
                if (input.IsNewKeyPress(Keys.Enter))
                {
                    // Overwrites whatever the slot held and returns to browsing.
                    selected_spells[spell_slot] = index_in_hand;
                    mode = LoadoutSelectMode.SelectingSpell;
                    clearStatus = true;
                }
            }
            else if (mode == LoadoutSelectMode.SelectingSlot)
            {
                if (input.IsNewKeyPress(Globals.key_left) && spell_slot > 1)
                {
                    spell_slot--;
                }
                if (input.IsNewKeyPress(Globals.key_right) && spell_slot < 4)
                {
                    spell_slot++;
                }
                // Down takes priority over Enter when both happen in the same frame.
                if (input.IsNewKeyPress(Globals.key_down))
                {
                    mode = LoadoutSelectMode.SelectingSpell;
                    clearStatus = true;
                }
                else if (input.IsNewKeyPress(Keys.Enter))
                {
                    // Empties the slot, which frees one place toward the spell limit.
                    selected_spells[spell_slot] = -1;
                }
            }
            if(clearStatus)
            {
                status_message = "";
            }
        }

        public override void Update(GameTime gameTime, bool otherScreenHasFocus, bool coveredByOtherScreen)
        {
            // The preview is always updated as focused and uncovered, whatever this screen's own
            // state is.
            demo_screen.Update(gameTime, false, false);
            rotary.Update(gameTime);

            base.Update(gameTime, otherScreenHasFocus, coveredByOtherScreen);
        }

        /// <summary>
        /// This is called when the screen should draw itself.
        /// </summary>
        public override void Draw(GameTime gameTime)
        {
            // The base screen, the preview and the wheel are drawn before this screen's own batch
            // begins, so the slots, arrow and text are drawn over them.
            base.Draw(gameTime);

            demo_screen.Draw(gameTime);
            rotary.Draw(gameTime, ScreenManager.SpriteBatch);

            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred,
                                   BlendState.AlphaBlend, SamplerState.LinearClamp,
                                   DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());

            Color disabled_color = Color.White;
            
            // The four slot cells are 30 wide at x 600, 635, 670 and 705, leaving 5 pixels between
            // them.
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_cell, new Rectangle(600, 10, 30, 50), disabled_color);
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_cell, new Rectangle(635, 10, 30, 50), disabled_color);
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_cell, new Rectangle(670, 10, 30, 50), disabled_color);
            ScreenManager.SpriteBatch.Draw(DataLoader.UI_cell, new Rectangle(705, 10, 30, 50), disabled_color);

            if (selected_spells[1] != -1)
            {
                // The icon is found in two steps: slot value, then spells_available entry, then
                // master spell. For example, if spells_available is [7, 2] and slot 1 holds 1, the
                // icon of master spell 2 is drawn.
                ScreenManager.SpriteBatch.Draw(MasterSpellObject.master_spell_list[ChallengeLibrary.challenges[challengeid].spells_available[selected_spells[1]]].icon, new Rectangle(600, 10, 30, 50), disabled_color);
            }
            if (selected_spells[2] != -1)
            {
                ScreenManager.SpriteBatch.Draw(MasterSpellObject.master_spell_list[ChallengeLibrary.challenges[challengeid].spells_available[selected_spells[2]]].icon, new Rectangle(635, 10, 30, 50), disabled_color);
            }
            if (selected_spells[3] != -1)
            {
                ScreenManager.SpriteBatch.Draw(MasterSpellObject.master_spell_list[ChallengeLibrary.challenges[challengeid].spells_available[selected_spells[3]]].icon, new Rectangle(670, 10, 30, 50), disabled_color);
            }
            if (selected_spells[4] != -1)
            {
                ScreenManager.SpriteBatch.Draw(MasterSpellObject.master_spell_list[ChallengeLibrary.challenges[challengeid].spells_available[selected_spells[4]]].icon, new Rectangle(705, 10, 30, 50), disabled_color);
            }

            // The arrow shows in both slot modes. At y 60 it sits just below the cells, which span
            // y 10 to 60.
            if (mode != LoadoutSelectMode.SelectingSpell)
            {
                Rectangle arrow_rect = new Rectangle(500, 100, 32, 32);
                if (spell_slot == 1)
                {
                    arrow_rect = new Rectangle(600, 60, 32, 32);
                }
                if (spell_slot == 2)
                {
                    arrow_rect = new Rectangle(635, 60, 32, 32);
                }
                if (spell_slot == 3)
                {
                    arrow_rect = new Rectangle(670, 60, 32, 32);
                }
                if (spell_slot == 4)
                {
                    arrow_rect = new Rectangle(705, 60, 32, 32);
                }
                ScreenManager.SpriteBatch.Draw(arrow_tex, arrow_rect, Color.White);
            }

            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont,
                "Build your loadout",
                new Vector2(640, 650), HAlign.Center, Color.White, 1.0f, 0f);

            if (status_message != "")
            {
                uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont, status_message,
                new Vector2(640, 150), HAlign.Center, Color.White, 0.5f, 0f);
            }

            // Example: with 3 allowed and two slots filled, this reads "1 spells left".
            uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.MenuSpriteFont,
                (ChallengeLibrary.challenges[challengeid].num_spells_allowed - selected_spells.FindAll(delegate(int i) { return i != -1; }).Count).ToString() + " spells left",
                new Vector2(640, 250), HAlign.Center, Color.White, 0.5f, 0f);

            ScreenManager.SpriteBatch.End();
        }

        /// <summary>
        /// ChoosingSlot is entered only through SpellSelected. SelectingSlot is entered only by
        /// pressing up while browsing.
        /// </summary>
        private enum LoadoutSelectMode
        {
            SelectingSpell,
            SelectingSlot,
            ChoosingSlot,
        }


        #endregion
        #region Menu Related

        public override void LeaveScreen()
        {
        }

        public override void EnterScreen()
        {
        }

        public override void MenuCancel()
        {
            // Cancelling also hands back the current selection, so edits made on this screen are
            // kept. The preview is cleared before the screen exits.
            ScreenManager.Challenge_Screen.current_loadout = selected_spells;
            demo_screen.Clear();
            ExitScreen();
        }
        #endregion

    }
}
