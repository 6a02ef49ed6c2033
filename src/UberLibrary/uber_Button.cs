/*
 * A rectangular clickable area drawn with one of up to three textures. Callers run check_click
 * each frame, and a left press inside the box marks it pressed. The click then fires either at
 * once with down_press_only or on a later release still inside the box. A click raises
 * event_clicked and sets is_active, which selects the active texture when one was given.
 */
using System;
using FarseerPhysics.SamplesFramework;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace UberLibrary
{

    public class uber_Button
    {
        //BEWARE: these x/y coordinates are the top-left corner of the BOUNDING BOX!
        int x, y, w, h;
        Texture2D idle;
        Texture2D clicked;
        Texture2D active;
        public bool down_press_only = false;
        public object user_data = null;

        public event EventHandler event_clicked;

        bool is_pressed = false;
        /// <summary>
        /// Set by click and never cleared in this class, so after a click the active texture keeps
        /// showing until outside code resets it.
        /// </summary>
        public bool is_active = false;

        public Microsoft.Xna.Framework.Rectangle bounding_rectangle { get { return new Rectangle(x, y, w, h); } }

        /// <summary>
        /// The shorter constructors pass null for the missing textures, so Draw falls back to idle.
        /// </summary>
        public uber_Button(int x, int y, int w, int h, Texture2D idle, EventHandler eh)
            : this(x, y, w, h, idle, null, eh)
        {
        }

        public uber_Button(int x, int y, int w, int h, Texture2D idle, Texture2D clicked, EventHandler eh)
            : this(x, y, w, h, idle, clicked, null, eh)
        {
        }

        public uber_Button(int x, int y, int w, int h, Texture2D idle, Texture2D clicked, Texture2D active, EventHandler eh)
        {
            this.x = x;
            this.y = y;
            this.w = w;
            this.h = h;
            this.idle = idle;
            this.clicked = clicked;
            this.active = active;
            // The handler is added with +=, so a null handler leaves the event empty, and click
            // checks for that case.
            this.event_clicked += eh;
        }

        void click()
        {
            is_active = true;
            if (event_clicked != null)
                event_clicked(this, new EventArgs());
        }

        public bool check_click_release(InputHelper input)
        {
            // Any left release after a press clears is_pressed, so releasing outside the box
            // cancels the click.
            if (is_pressed && input.IsNewMouseButtonRelease(MouseButtons.LeftButton))
            {
                is_pressed = false;
                // Bounds are strict: with x 100 and w 50, cursor X from 101 to 149 counts while
                // 100 and 150 do not, and the same holds for y.
                if (input.Cursor.X > x && input.Cursor.X < x + w && input.Cursor.Y > y && input.Cursor.Y < y + h)
                {
                    click();
                    return true;
                }
            }
            return false;
        }

        public void check_click_pressed(InputHelper input)
        {
            if (input.IsNewMouseButtonPress(MouseButtons.LeftButton)
                && input.Cursor.X > x && input.Cursor.X < x + w && input.Cursor.Y > y && input.Cursor.Y < y + h)
            {
                is_pressed = true;
            }
        }

        public bool check_click(InputHelper input)
        {
            check_click_pressed(input);

            // With down_press_only the click fires on the press frame itself and is_pressed is
            // reset, so the release check is skipped.
            if (down_press_only && is_pressed)
            {
                is_pressed = false;
                click();
                return true;
            }

            return check_click_release(input);
        }

        public void Draw(ScreenManager sm)
        {
            // Pressed outranks active, which outranks idle, and any null texture is passed over.
            if (clicked != null && is_pressed)
            {
                sm.SpriteBatch.Draw(clicked, new Rectangle(x, y, w, h), Color.White);
            }
            else if (active != null && is_active)
                sm.SpriteBatch.Draw(active, new Rectangle(x, y, w, h), Color.White);
            else
                sm.SpriteBatch.Draw(idle, new Rectangle(x, y, w, h), Color.White);
        }

        public void Update(GameTime gameTime, ScreenManager sm)
        {

        }

        public Point GetCenter()
        {
            // Halves are truncated: x 100 and w 51 give 100 + 25 = 125.
            return new Point(x + (int)(w / 2f), y + (int)(h / 2f));
        }
    }

}
