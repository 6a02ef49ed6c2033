/*
 * A screen that shows up to thirty boss unlockables from BossUnlockableLibrary as cards, ten per
 * row. Each card has an ON/OFF button that flips the library entry's active flag, and a "?" box.
 * While the mouse is over the "?" box, the card shows its description instead of its icon. A row
 * of rune icons sits above the cards. Toggles are only written into the globals by
 * SetGlobalsBasedOnActive when the screen is left.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;

namespace Runers.ScreenSystem
{
    /// <summary>
    /// Layout and drawing of one card, tied to a library slot by index.
    /// </summary>
    class UnlockableObject
    {
        public Rectangle bounds;
        public Vector2 icon_origin;
        public uber_Button toggle_button;
        public Rectangle info_rectangle;
        public Vector2 title_origin;
        public int index;

        public UnlockableObject(Point origin, int index, EventHandler handler)
        {
            this.index = index;
            // A 110×170 card. The toggle button (76×24) sits 4 pixels in from the bottom left, and
            // the info box (24×24) 4 pixels in from the bottom right. For example, origin (40,160)
            // puts the button at (44,302) and the info box at (122,302).
            bounds = new Rectangle(origin.X, origin.Y, 110, 170);
            icon_origin = new Vector2(bounds.Center.X, bounds.Center.Y);
            title_origin = new Vector2(bounds.Center.X, bounds.Y + 4);
            info_rectangle = new Rectangle(bounds.X + bounds.Width - 28, bounds.Y + bounds.Height - 28, 24, 24);
            toggle_button = new uber_Button(bounds.X + 4, bounds.Y + bounds.Height - 28, 76, 24, null, handler);
            // The slot index travels with the button, so one shared handler knows which entry to
            // flip.
            toggle_button.user_data = index;
            toggle_button.down_press_only = true;
        }
        /// <summary>
        /// Every part reads the library entry afresh on each call, so changes show on the next
        /// frame.
        /// </summary>
        public void Draw(ScreenManager sm, bool draw_desc)
        {
            bool active = BossUnlockableLibrary.boss_unlockables[index].active;
            if (draw_desc)
            {
                // The description box starts 48 pixels above the card centre.
                Point text_origin = new Point(bounds.Center.X, uber_Misc.Round(icon_origin.Y - 48));
                int sX = 0, sY = 0;
                uber_Misc.FitTextInABox(sm.Fonts.GenericFont, bounds.Width - 4, ref sX, ref sY, new string[] { BossUnlockableLibrary.boss_unlockables[index].description });
                uber_Misc.DrawTextInABox(sm.Fonts.GenericFont, bounds.Width - 4, new Vector2(text_origin.X, text_origin.Y), sm, Color.White, Enums.HAlign.Center, new string[] { BossUnlockableLibrary.boss_unlockables[index].description });
            }
            else
            {
                // Centres the icon using integer half sizes.
                sm.SpriteBatch.Draw(BossUnlockableLibrary.boss_unlockables[index].icon, icon_origin - new Vector2(BossUnlockableLibrary.boss_unlockables[index].icon.Width / 2, BossUnlockableLibrary.boss_unlockables[index].icon.Height / 2), Color.White);
            }
            uber_Misc.DrawTextInABox(sm.Fonts.DetailsFont, bounds.Width, title_origin, sm, Color.Orange, Enums.HAlign.Center, new string[] { BossUnlockableLibrary.boss_unlockables[index].title });
            // Drawn orange with "ON" while active, and dark gray with "OFF" otherwise.
            Globals.DrawRectangle(toggle_button.bounding_rectangle, 1, DataLoader.UI_white_pixel, null, sm.SpriteBatch, active ? Color.Orange : Color.DarkGray);
            uber_Misc.DrawTextFast(sm.SpriteBatch, sm.Fonts.GenericFont, active ? "ON" : "OFF", new Vector2(toggle_button.bounding_rectangle.Center.X, toggle_button.bounding_rectangle.Center.Y), Enums.HAlign.Center, Enums.VAlign.Middle, active ? Color.Orange : Color.DarkGray, 1.0f, false);

            Globals.DrawRectangle(info_rectangle, 1, DataLoader.UI_white_pixel, null, sm.SpriteBatch, Color.White);
            uber_Misc.DrawTextFast(sm.SpriteBatch, sm.Fonts.GenericFont, "?", new Vector2(info_rectangle.Center.X, info_rectangle.Center.Y), Enums.HAlign.Center, Enums.VAlign.Middle, Color.White, 1.0f, false);

            // Locked cards get a black rectangle and the lock texture stretched over the whole
            // card, drawn after the button and info box. HandleInput still checks their toggle
            // button.
            if (BossUnlockableLibrary.boss_unlockables[index].progress == Progress.Locked)
            {
                Globals.DrawRectangle(bounds, 2, null, DataLoader.UI_white_pixel, sm.SpriteBatch, Color.Black);
                sm.SpriteBatch.Draw(DataLoader.UI_locked, bounds, Color.White);
            }
            // Every card ends with a gray border.
            Globals.DrawRectangle(bounds, 2, DataLoader.UI_white_pixel, null, sm.SpriteBatch, Color.DarkGray);
        }
    }
    class BossUnlockableScreen : MenuScreen
    {
        List<UnlockableObject> objects;

        public BossUnlockableScreen ()
            : base("Boss Unlockables", false)
        {
            objects = new List<UnlockableObject>();
            // Visits library slots 0 to 29 and skips null ones, so the library needs at least
            // thirty slots. Slot 13, for example, is placed at (40 + 3 × 120, 160 + 180) = (400,
            // 340).
            for (int col = 0; col < 30; col++)
            {
                if (BossUnlockableLibrary.boss_unlockables[col] != null)
                {
                    int row = col % 10;
                    UnlockableObject obj = new UnlockableObject(new Point(40 + row * 120, 160 + (col / 10) * 180), col, ButtonToggled);
                    objects.Add(obj);
                }
            }  
            HasCursor = true;
        }
        /// <summary>
        /// sender must be an uber_Button whose user_data holds the slot index.
        /// </summary>
        private void ButtonToggled (object sender, EventArgs args)
        {
            BossUnlockableLibrary.boss_unlockables[(int)(sender as uber_Button).user_data].active = !BossUnlockableLibrary.boss_unlockables[(int)(sender as uber_Button).user_data].active;
        }
        public override void LoadContent()
        {
            base.LoadContent();
        }
        public override void HandleInput(InputHelper input, GameTime gameTime)
        {
            // Every card's button is checked on each input pass, before cancel is handled.
            foreach (UnlockableObject obj in objects)
                obj.toggle_button.check_click(input);
            if (input.IsMenuCancel())
                MenuCancel();
        }
        public override void Draw(GameTime gameTime)
        {
            base.Draw(gameTime);
            this.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            
            // Rune icons are spaced 120 apart, the same step as the card columns.
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_water, new Vector2(65, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_fire, new Vector2(185, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_air, new Vector2(305, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_earth, new Vector2(425, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_shock, new Vector2(545, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_mind, new Vector2(665, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_speed, new Vector2(785, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_dark, new Vector2(905, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_light, new Vector2(1025, 90), Color.White);
            this.ScreenManager.SpriteBatch.Draw(DataLoader.rune_entropy, new Vector2(1145, 90), Color.White);

            for (int i = 0; i < objects.Count; i++)
            {
                // A card shows its description only while the mouse is inside its info box.
                objects[i].Draw(ScreenManager, objects[i].info_rectangle.Contains(InputHelper.GetMousePoint()));
            }

            this.ScreenManager.SpriteBatch.End();
            base.PostDraw(gameTime);
        }
        /// <summary>
        /// Writes the active flags into the globals as the screen is left.
        /// </summary>
        public override void LeaveScreen()
        {
            BossUnlockableLibrary.SetGlobalsBasedOnActive();
        }
        public override void EnterScreen()
        {
        }

        /// <summary>
        /// Cancel closes only this screen.
        /// </summary>
        public override void MenuCancel()
        {
            ExitScreen();
        }
    }
}
