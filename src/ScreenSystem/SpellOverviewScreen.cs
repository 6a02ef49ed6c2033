/*
 * Shows a menu page with a grid of every spell that has a first rune, drawn on parchment:
 * discovered spells show their icon and the rest a question mark. Hovering a discovered spell
 * shows its name and tags below the grid. The grid is built once in LoadContent from the master
 * spell list, while discovered flags are read again on every Draw. With secret debug on, clicking
 * a cell starts a playthrough test with that spell, and cancel leaves the screen.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using Runers;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using static Runers.Utilities.Enums;

namespace Runers.ScreenSystem
{
    class SpellOverviewScreen : MenuScreen
    {
        /// <summary>
        /// Each rectangle matches the entry at the same position in object_ids.
        /// </summary>
        List<Rectangle> spell_rects;
        /// <summary>
        /// Positions in the master spell list, kept parallel to spell_rects, so a grid cell leads
        /// back to its spell.
        /// </summary>
        List<int> object_ids;
        Texture2D parchment;

        public SpellOverviewScreen()
            : base("Spells Overview",false)
        {
            HasCursor = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            parchment = ScreenManager.Content.Load<Texture2D>("UI/inventory/inventory_parchment");
            spell_rects = new List<Rectangle>();
            object_ids = new List<int>();
            // Cells per row.
            int rowsize = 35;
            for (int i = 0; i < MasterSpellObject.master_spell_list.Count; i++)
            {
                // Null entries and spells whose first rune is none are left out of the grid.
                if (MasterSpellObject.master_spell_list[i] != null && MasterSpellObject.master_spell_list[i].rune1 != Runes.none)
                {
                    // Cells are 30 by 50 with a 1 pixel gap (31 and 51 steps) from (100, 100); the
                    // 36th cell, at Count 35, starts row 1 at (100, 151).
                    spell_rects.Add(new Rectangle(100 + 31 * (spell_rects.Count % rowsize), 100 + 51 * (spell_rects.Count / rowsize), 30, 50));
                    object_ids.Add(i);
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);

            ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone,null, Resolution.getTransformationMatrix());

            // The parchment is drawn first so the icons sit on top of it.
            ScreenManager.SpriteBatch.Draw(parchment, new Rectangle(75, 75, 1140, 510), new Color(222, 222, 222));

            for (int i = 0; i < spell_rects.Count; i++)
            {
                // Undiscovered spells keep their cell but show only the question mark.
                if (MasterSpellObject.master_spell_list[object_ids[i]].discovered == true)
                {
                    ScreenManager.SpriteBatch.Draw(MasterSpellObject.master_spell_list[object_ids[i]].icon, spell_rects[i], Color.White);
                }
                else
                {
                    ScreenManager.SpriteBatch.Draw(DataLoader.UI_question_mark, spell_rects[i], Color.White);
                }
            }

            Point mouse_point = InputHelper.GetMousePoint();

            // A second pass draws hover text after all icons so the icons never cover it.
            for (int i = 0; i < spell_rects.Count; i++)
            {
                if (MasterSpellObject.master_spell_list[object_ids[i]].discovered == true)
                {
                    if (spell_rects[i].Contains(mouse_point))
                    {
                        // Name and tags are centred at x 640, half of 1280, at y 610 and 680, with
                        // the tags at a quarter of the name's scale.
                        UberLibrary.uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DefaultFont, MasterSpellObject.master_spell_list[object_ids[i]].name, new Vector2(1280 / 2, 610), HAlign.Center, Color.White, 2f);
                        UberLibrary.uber_Misc.DrawText(ScreenManager.SpriteBatch, ScreenManager.Fonts.DefaultFont, MasterSpellObject.master_spell_list[object_ids[i]].TagsToString(), new Vector2(1280 / 2, 680), HAlign.Center, Color.White, 0.5f);
                    }
                }
            }

            ScreenManager.SpriteBatch.End();

            base.PostDraw(gameTime);
        }

        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            base.HandleInput(input, gameTime);

            //secret debug functions below here
            if (Globals.secret_debug_enabled)
            {
                // The first cell containing the click is used, and clicks outside the grid leave
                // index at -1 and do nothing.
                if (input.IsNewMouseButtonPress(MouseButtons.LeftButton))
                {
                    int index = -1;
                    for (int i = 0; i < spell_rects.Count; i++)
                    {
                        if (spell_rects[i].Contains(new Point(input.MouseState.X, input.MouseState.Y)))
                        {
                            index = i;
                            break;
                        }
                    }
                    if (index >= 0)
                    {
                        // The cell index goes through object_ids to get the master list index,
                        // with 3 passed as the first argument.
                        StartPlaythroughTest(3, object_ids[index]);
                    }
                }
            }
        }

        public override void LeaveScreen()
        {
        }

        public override void EnterScreen()
        {
        }

        /// <summary>
        /// Cancelling closes this screen.
        /// </summary>
        public override void MenuCancel()
        {
            this.ExitScreen();
        }
    }
}
