/*
 * Implements an on-screen text entry box for an XNA game: it collects keystrokes and clipboard
 * pastes into the public text string and draws that string inside a bordered rectangle with a
 * blinking cursor. Each frame the caller runs HandleInput, which handles activation by key, by
 * click or permanently, and returns true when the user submits; SendText or GetText then reads the
 * string. TextFits gates every addition by replaying the same word-wrapping walk that
 * DrawFittedString uses to draw, so the stored text stays within max_lines. Draw opens and closes
 * its own SpriteBatch pass, so it must be called outside any Begin/End pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics;
using FarseerPhysics.Dynamics.Contacts;
using Runers;
using Runers.Utilities;
using UberLibrary;



namespace UberLibrary
{
    /// <summary>
    /// HandleInput, Draw and TextFits read the public fields on every call, so options such as
    /// always_active or shadowed_text can be set after construction and take effect on the next
    /// frame; geometry and font are the exception, see CalculateInternals.
    /// </summary>
    public class uber_Typebox
    {
        /// <summary>
        /// bounds is the full outer rectangle including the border, and inner_bounds is the text
        /// area inset by border_size on every side. For x 10, width 100 and border 2, inner_bounds
        /// starts at x 12 and is 96 wide. Only the constructor derives inner_bounds, so reassigning
        /// bounds or border_size later leaves it unchanged.
        /// </summary>
        public Rectangle bounds, inner_bounds;
        public int border_size;
        /// <summary>
        /// The constructor fixes text_color to white, and it tints both the text and the cursor;
        /// border_color and inner_color tint their textures.
        /// </summary>
        public Color border_color, inner_color, text_color;
        /// <summary>
        /// Either texture may be null, in which case Draw skips that layer and only the text and
        /// cursor appear.
        /// </summary>
        public Texture2D border_texture, inner_texture;
        public SpriteFont font;
        /// <summary>
        /// HandleInput toggles active, and Draw reads it to decide whether to hide the box and
        /// whether to show the cursor.
        /// </summary>
        public bool active;
        public ActivateMode mode;
        public Keys activates_on_key;
        /// <summary>
        /// All of these start false except hide_while_inactive and multi_line, which the
        /// constructor sets. scrolls_if_full only has an effect when multi_line is false, where it
        /// switches both fitting and drawing to a horizontally scrolling single line. always_active
        /// makes input processing run whatever active holds.
        /// </summary>
        public bool hide_while_inactive, multi_line, scrolls_if_full, retain_focus_after_send, cancel_clears_text, always_active, shadowed_text;

        /// <summary>
        /// Convenience constructor: activation by Enter, a 2-pixel border, no textures (so no
        /// border or background is drawn), white tints, DataLoader.default_font, visible while
        /// inactive, and multi-line.
        /// </summary>
        public uber_Typebox(int x, int y, int width, int height) : this(x, y, width, height, ActivateMode.key, Keys.Enter, 2, null, Color.White, null, Color.White, DataLoader.default_font, false, true)
        {

        }
        /// <summary>
        /// The edited string is only appended to and trimmed at its end, so there is no cursor
        /// position inside it.
        /// </summary>
        public String text = "";

        /// <summary>
        /// click activates on a left press inside inner_bounds; key activates when activates_on_key
        /// is newly pressed.
        /// </summary>
        public enum ActivateMode { click, key };

        /// <summary>
        /// cursor_flash_time holds the game time of the last cursor toggle; TimeSpan.Zero means
        /// Draw has not yet seeded it.
        /// </summary>
        private TimeSpan cursor_flash_time;
        private bool cursor_visible;
        /// <summary>
        /// CalculateInternals sets these from the font; max_lines caps how many wrapped lines
        /// TextFits and DrawFittedString allow, and cursor_height sizes the drawn cursor.
        /// </summary>
        private int max_lines, max_characters_line, cursor_height;

        /// <summary>
        /// Stores every option, derives inner_bounds from the border size, and ends with
        /// CalculateInternals, which needs font and inner_bounds set first; a null font throws
        /// there when MeasureString is called on it.
        /// </summary>
        public uber_Typebox(int x, int y, int width, int height, ActivateMode mode, Keys activate_key, int border_sz, Texture2D border_tex, Color bord_color, Texture2D inner_tex, Color in_color, SpriteFont fonty, bool hide, bool multiline)
        {
            border_size = border_sz;
            bounds = new Rectangle(x, y, width, height);
            inner_bounds = new Rectangle(x + border_size, y + border_size, width - border_size*2, height - border_size*2);
            border_texture = border_tex;
            inner_texture = inner_tex;
            this.mode = mode;
            activates_on_key = activate_key;
            font = fonty;
            border_color = bord_color;
            inner_color = in_color;
            cursor_flash_time = TimeSpan.Zero;
            hide_while_inactive = hide;
            multi_line = multiline;
            text_color = Color.White;
            CalculateInternals();
        }

        /// <summary>
        /// Derives capacity from one reference glyph: with inner_bounds 200 by 40 and "@" measuring
        /// 12 by 18, max_characters_line is 16 and max_lines is 2 after truncation. cursor_height
        /// is 80% of the height of "M", so a height of 20 gives 16. Call it again after changing
        /// font or inner_bounds.
        /// </summary>
        public void CalculateInternals()
        {
            Vector2 character_size = font.MeasureString("@");
            max_characters_line = (int)((float)inner_bounds.Width / character_size.X);
            max_lines = (int)((float)inner_bounds.Height / character_size.Y);
            cursor_height = (int)(font.MeasureString("M").Y * 0.8f);
        }

        // Accessor to return the current text within this typebox without sending the text.
        public String GetText()
        {
            return text;
        }

        // Returns the current text within this typebox, and deletes the current text within
        // this typebox
        public String SendText()
        {
            // HandleInput never clears text on a submit, so without this call the previous entry
            // stays in the box.
            String output = text;
            text = "";
            return output;
        }



        /// <summary>
        /// Reads plain text from the system clipboard through the WPF Clipboard class, returning
        /// null when the clipboard holds no text format; HandleInput turns that null into an empty
        /// string.
        /// </summary>
        public static Object GetClipboardData()
        {
            // The delegate captures ret, so the value written on the helper thread is what this
            // method returns; Join ensures that write has finished first.
            object ret = null;
            System.Threading.ParameterizedThreadStart t = new System.Threading.ParameterizedThreadStart(delegate
            {
                if (System.Windows.Clipboard.GetDataObject() != null)
                {
                    if (System.Windows.Clipboard.GetDataObject().GetDataPresent(System.Windows.DataFormats.Text))
                    {

                        ret = System.Windows.Clipboard.GetData(System.Windows.DataFormats.Text);
                    }
                }
            });

            // XNA game threads are usually not STA, so this branch is the common path on Windows; the
            // else branch avoids starting a thread when the caller is already STA, and serves every
            // other system, which has no apartments (setting one throws there).
            if (OperatingSystem.IsWindows() && System.Threading.Thread.CurrentThread.GetApartmentState() != System.Threading.ApartmentState.STA)
            {
                // Join blocks the calling thread until the clipboard read finishes, so the paste
                // completes within the same HandleInput call.
                System.Threading.Thread fff = new System.Threading.Thread(t);
                fff.SetApartmentState(System.Threading.ApartmentState.STA);
                fff.Start();
                fff.Join();
            }
            else
            {
                // Runs the read directly on the current thread; the delegate ignores the null
                // argument.
                t.Invoke(null);
            }

            return ret;
        }

        /// <summary>
        /// Returns true only on a submit (Enter, or in key mode also activates_on_key); every other
        /// path returns false. The activation checks run first and can return early, so typing is
        /// only processed when no submit or cancel happened this frame. A submit with empty text
        /// deactivates the box even when retain_focus_after_send is set, yet still returns true, so
        /// SendText then yields an empty string.
        /// </summary>
        public bool HandleInput(InputHelper input, GameTime time)
        {
            // If UI typebox is not always active...
            if (!always_active)
            {
                // If this typebox is stationary (Activates when key pressed,
                // per example)...
                if (mode == ActivateMode.key)
                {
                    // While the box is inactive, only the activation key is checked; the
                    // activating press returns false at once, so it is neither a submit nor typed
                    // into the text.
                    if (!active)
                    {
                        if (input.IsNewKeyPress(activates_on_key))
                        {
                            active = true;
                            return false;
                        }
                        else
                        {
                            return false;
                        }
                    }

                    // Once the box is active, either key submits; with the default Enter
                    // activation key, the first Enter opens the box and the next one sends.
                    if (input.IsNewKeyPress(activates_on_key) || input.IsNewKeyPress(Keys.Enter))
                    {
                        if (!retain_focus_after_send)
                        {
                            active = false;
                        }

                        if (text == "")
                        {
                            active = false;
                        }

                        return true;
                    }
                    else if (input.IsNewKeyPress(Keys.Escape))
                    {
                        // Escape cancels: with cancel_clears_text the typed text is discarded,
                        // otherwise it stays for the next activation.
                        if (cancel_clears_text)
                        {
                            text = "";
                        }

                        active = false;

                        return false;
                    }
                }
                // If this typebox is clicked..
                else if (mode == ActivateMode.click)
                {
                    // clicked is true only for a new left press within inner_bounds, edges
                    // included; a press on the border counts as outside.
                    bool clicked = false;
                    bool right_clicked = false;

                    if (input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton))
                    {
                        if (input.MouseState.X >= inner_bounds.Left && input.MouseState.Y >= inner_bounds.Top &&
                            input.MouseState.X <= inner_bounds.Right && input.MouseState.Y <= inner_bounds.Bottom)
                        {
                            clicked = true;
                        }
                    }

                    // A new left press outside inner_bounds sets right_clicked, and the cancel
                    // branch below treats it like Escape, so clicking away from the box closes it.
                    if (!clicked && input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton))
                    {
                        right_clicked = true;
                    }

                    // A click on an inactive box activates it and falls through to input
                    // processing in the same frame instead of returning.
                    if (!active && clicked != false)
                    {
                        active = true;

                        // Dont return true yet
                    }
                    else if (!active)
                    {
                        return false;
                    }
                    else if (input.IsNewKeyPress(Keys.Enter))
                    {
                        if (!retain_focus_after_send)
                        {
                            active = false;
                        }

                        if (text == "")
                        {
                            active = false;
                        }

                        return true;
                    }
                    else if (input.IsNewKeyPress(Keys.Escape) || right_clicked)
                    {
                        if (cancel_clears_text)
                        {
                            text = "";
                        }

                        active = false;

                        return false;
                    }
                }
            }
            else
            {
                // With always_active there is no activation step: Enter submits and Escape
                // cancels, and although either may clear active, typing continues because the
                // processing below also checks always_active.
                if (input.IsNewKeyPress(Keys.Enter))
                {
                    if (!retain_focus_after_send)
                    {
                        active = false;
                    }

                    if (text == "")
                    {
                        active = false;
                    }

                    return true;
                }
                else if (input.IsNewKeyPress(Keys.Escape))
                {
                    if (cancel_clears_text)
                    {
                        text = "";
                    }

                    active = false;

                    return false;
                }
            }
            #region InputProcessing
            if (active || always_active)
            {
                // keys lists every key held now; the check against PreviousKeyboardState below
                // keeps only newly pressed ones, so holding a key adds it once, with no
                // auto-repeat.
                Keys[] keys = input.KeyboardState.GetPressedKeys();

                // Ctrl+v
                if (input.KeyboardState.IsKeyDown(Keys.LeftControl) && input.IsNewKeyPress(Keys.V) ||
                    input.KeyboardState.IsKeyDown(Keys.RightControl) && input.IsNewKeyPress(Keys.V))
                {
                    // A null clipboard result becomes an empty string, so the loop adds nothing.
                    string pasted = (string)GetClipboardData() ?? "";
                    foreach (char c in pasted)
                    {
                        // TextFits is checked before each character, so a long paste stops as soon
                        // as the box is full and keeps the characters that fit.
                        if (!TextFits())
                        {
                            break;
                        }
                        // A character is kept if the font has a glyph for it or a DefaultCharacter
                        // to draw in its place; otherwise it is skipped, since SpriteFont cannot
                        // draw a missing character without a DefaultCharacter.
                        if (font.Characters.Contains(c) || font.DefaultCharacter.HasValue)
                        {
                            text = text.Insert(text.Length, c.ToString());
                        }
                    }
                }
                else
                {
                    // Only reached on a frame that is not Ctrl+V, so the V of a paste is never
                    // typed as a letter. Several keys newly pressed in one frame are each applied
                    // in the order GetPressedKeys returns them.
                    foreach (Keys key in keys)
                    {
                        if (input.PreviousKeyboardState.IsKeyUp(key))
                        {
                            // If is backspace...
                            if (key == Keys.Back)
                            {
                                // TextFits does not gate Backspace, so text can shrink even when
                                // the box is full; on empty text it does nothing.
                                if (text.Length > 0)
                                {
                                    text = text.Remove(text.Length - 1, 1); // Remove one character
                                }
                            }
                            else if (TextFits()) // Only print textinput if the text can fit in the display area!
                            {
                                // If is Space...
                                if (key == Keys.Space)
                                {
                                    // The space becomes a word separator for the Split(' ') used
                                    // in fitting and drawing.
                                    text = text.Insert(text.Length, " ");
                                }
                                else /*Other types*/
                                {
                                    // Alt takes precedence over Shift when both are held;
                                    // uber_Misc.GetKeysAsString turns the key and modifier into
                                    // text, and its whole result is appended.
                                    Enums.KeyboardModifier mod = Enums.KeyboardModifier.None;

                                    if (input.KeyboardState.IsKeyDown(Keys.LeftAlt) ||
                                        input.KeyboardState.IsKeyDown(Keys.RightAlt))
                                    {
                                        mod = Enums.KeyboardModifier.Alt;
                                    }
                                    else if (input.KeyboardState.IsKeyDown(Keys.RightShift) ||
                                             input.KeyboardState.IsKeyDown(Keys.LeftShift))
                                    {
                                        mod = Enums.KeyboardModifier.Shift;
                                    }

                                    text = text + uber_Misc.GetKeysAsString(key, mod);
                                }
                            }
                        }
                    }
                }
            }
            #endregion
            // Typing never counts as a submit.
            return false;
        }

        /// <summary>
        /// Begins and ends its own SpriteBatch with Resolution.getTransformationMatrix, so bounds
        /// are given in the coordinates that matrix maps from.
        /// </summary>
        public void Draw(SpriteBatch batch, GameTime time)
        {
            // The first call seeds the blink timer, before the hidden check, so a hidden box still
            // starts it.
            if (cursor_flash_time == TimeSpan.Zero)
            {
                cursor_flash_time = time.TotalGameTime;
            }

            if (!active && hide_while_inactive)
            {
                return;
            }

            // Whenever uber_Misc.has_time_expired reports true for 0.4 against the last toggle
            // time, cursor_visible flips and the timer restarts, giving an on/off blink.
            if (uber_Misc.has_time_expired(0.4f, cursor_flash_time, new RunersTime(time.TotalGameTime, time.ElapsedGameTime)))
            {
                cursor_visible = !cursor_visible;
                cursor_flash_time = time.TotalGameTime;
            }

            batch.Begin(SpriteSortMode.Deferred,
                BlendState.AlphaBlend,
                SamplerState.LinearWrap,
                DepthStencilState.Default,
                RasterizerState.CullNone,
                null,
                Resolution.getTransformationMatrix());

            // The border is four strips: top and bottom span the full width, while the left and
            // right strips cover only the height between them, so no corner is drawn twice; with
            // bounds 100 by 40 and border 2, the side strips are 2 by 36.
            if (border_texture != null)
            {
                batch.Draw(border_texture, new Rectangle(bounds.X, bounds.Y, bounds.Width, border_size), border_color);
                batch.Draw(border_texture, new Rectangle(bounds.X, bounds.Y + bounds.Height - border_size, bounds.Width, border_size), border_color);
                batch.Draw(border_texture, new Rectangle(bounds.X, bounds.Y + border_size, border_size, bounds.Height - border_size * 2), border_color);
                batch.Draw(border_texture, new Rectangle(bounds.X + bounds.Width - border_size, bounds.Y + border_size, border_size, bounds.Height - border_size * 2), border_color);
            }

            if (inner_texture != null)
            {
                batch.Draw(inner_texture, new Rectangle(inner_bounds.X, inner_bounds.Y, inner_bounds.Width, inner_bounds.Height), inner_color);
            }

            // DrawFittedString both draws the text and reports where the next character would go,
            // which positions the cursor.
            Point next_character_position = DrawFittedString(batch);

            // The cursor is a bar cut from a white pixel texture, placed 10% of cursor_height
            // below the text top and 10% of cursor_height wide; with cursor_height 16 it is 1
            // pixel wide, 16 tall and 1 pixel down after truncation.
            if ((active || always_active) && cursor_visible)
            {
                batch.Draw(DataLoader.UI_white_pixel, new Rectangle(next_character_position.X,
                                                                    (int)(next_character_position.Y + (cursor_height * 0.1f)),
                                                                   (int)(cursor_height * 0.1f), cursor_height), text_color);
            }

            batch.End();
        }

        /// <summary>
        /// Lays out the current text, not the text plus the new character, then reserves room for
        /// one more glyph at the end. It mirrors the wrapping walk of DrawFittedString but only
        /// counts lines. Once text holds 256 or more characters it always refuses.
        /// </summary>
        private bool TextFits() // Run prior to adding to the text.
        {
            if (text.Length > 255) // Do this line first for performance. No point in computing all below if this is true.
            {
                return false;
            }

            // A scrolling single line never runs out of room, so only the length cap applies.
            if (!multi_line && scrolls_if_full) // No need to do any more calcs if the text is one line scrolling thing.
            {
                return true;
            }

            #region TEXTFITTING LINE CALCULATIONS

            // Consecutive or trailing spaces produce empty words; they measure zero wide but still
            // add a space's width through the + " " measurements. Empty text yields one empty
            // word.
            string[] Words = text.Split(' ');
            int Word = 0, x = 0, y = 0;
            string line = "";

            string rem = null; // Remainder of broken up text item text lovelies
            string tmp; // Temporary variable for holding the broken up characters inbetween remainder checks.
            int lineNumber = 1;

            while (true)
            {
                // A word wider than the box is cut into chunks that each fit on one line.
                rem = Words[Word];

                while ((font.MeasureString(rem).X) > (inner_bounds.Width))
                {
                    int charNum = 0;
                    float charTotalWidth = 0;
                    char[] charArray = rem.ToCharArray();

                    // Per-character widths are summed until the total passes the inner width, and
                    // charNum stops at the first character that does not fit. In a 96-pixel box
                    // with 10-pixel characters, the tenth character brings the sum to 100, so
                    // charNum is 9 and nine characters stay on this line.
                    for (charNum = 0; charNum < charArray.Length; charNum++)
                    {
                        charTotalWidth = charTotalWidth + (font.MeasureString(charArray[charNum].ToString()).X);
                        if (charTotalWidth > inner_bounds.Width)
                        {
                            break;
                        }
                    }

                    tmp = rem;
                    rem = tmp.Substring(0, charNum); // Keep only the first charNum characters of rem

                    // Each chunk consumes a line: y advances and the next chunk starts at the
                    // left. Passing max_lines stops chunking early with lineNumber already over
                    // the limit, so the method returns false.
                    y += (int)(font.MeasureString(rem).Y * 1);
                    x = 0;
                    line = "";

                    lineNumber++;
                    if (lineNumber > max_lines)
                    {
                        break;
                    }

                    rem = tmp.Substring(charNum, (tmp.Length) - (charNum)); // Exclude the first charNum # of characters from the following string.

                    if ((font.MeasureString(rem).X) > (inner_bounds.Width)) // If the remainder is STILL larger than the limit, then it gets processed by the above.
                    {
                        continue;
                    }
                    else
                    {
                        // The last chunk fits, so the running x continues just after it plus a
                        // space.
                        x = (int)(font.MeasureString(rem + " ").X * 1); // We set x here cause we know this won't be the last thingy.
                    }
                }

                // Only append word to line if it will end up being smaller in size...
                if (((font.MeasureString(Words[Word] + " ").X) < (inner_bounds.Width)))
                {
                    // Only a word that fits with its trailing space advances x; the final chunk
                    // above has already set x for an oversize word.
                    x = x + (int)(font.MeasureString(Words[Word] + " ").X * 1);
                }

                line = line + Words[Word] + " ";

                if (Word + 1 >= Words.Length) // Don't search if we've reached or passed the last word.
                {
                    break;
                }

                // Peek ahead to next word to see if it will fit on the line...
                if (x + (font.MeasureString(Words[Word + 1])).X > (inner_bounds.Width))
                {
                    // The next word would cross the right edge at the current x, so counting moves
                    // to a new line; at x 80 in a 96-pixel box, a 20-pixel word reaches 100 and
                    // wraps.
                    y = y + (int)(font.MeasureString(line).Y * 1);
                    x = 0;
                    line = "";

                    lineNumber++;
                    if (lineNumber > max_lines)
                    {
                        break;
                    }
                }


                Word++;
            }
            
            // Add a final addition for a new line char.
            if (x + (font.MeasureString("@")).X > (inner_bounds.Width))
            {
                // Reserves room for the character about to be typed: with x 90 and "@" 12 wide in
                // a 96-pixel box, 102 exceeds 96, so the new character would start another line.
                lineNumber++;
            }
            if (lineNumber > max_lines)
            {
                return false;
            }
            // Without multi_line and without scrolling, the text must stay on one line, so any
            // wrap refuses.
            if (lineNumber > 1 && multi_line == false)
            {
                return false; // Return false if the new text would exit too many lines.
            }
            #endregion

            return true; // Return true if we get to this point.
        }

        /// <summary>
        /// Draws the text with the same word walk as TextFits and returns the position after the
        /// last drawn word, for the cursor. Oversize words are only split when multi_line is set;
        /// in fixed single-line mode a word at least as wide as the box is skipped rather than
        /// drawn.
        /// </summary>
        private Point DrawFittedString(SpriteBatch batch)
        {
            if (!multi_line && scrolls_if_full)
            {
                return DrawFittedScrollingString(batch);
            }

            string[] Words = text.Split(' ');
            int Word = 0, x = 0, y = 0;
            string line = "";

            string rem = null; // Remainder of broken up text item text lovelies
            string tmp; // Temporary variable for holding the broken up characters inbetween remainder checks.
            int lineNumber = 1;
            // out_of_lines lets the chunk loop, whose break only leaves itself, end the outer word
            // loop as well.
            bool out_of_lines = false;

            while (true)
            {
                if (multi_line)
                {
                    // Break up words that are too large for one line...
                    rem = Words[Word];

                    while ((font.MeasureString(rem).X) > (inner_bounds.Width))
                    {
                        int charNum = 0;
                        float charTotalWidth = 0;
                        char[] charArray = rem.ToCharArray();

                        for (charNum = 0; charNum < charArray.Length; charNum++)
                        {
                            charTotalWidth = charTotalWidth + (font.MeasureString(charArray[charNum].ToString()).X);
                            if (charTotalWidth > inner_bounds.Width)
                            {
                                break;
                            }
                        }

                        tmp = rem;
                        rem = tmp.Substring(0, charNum); // Keep only the first charNum characters of rem

                        // shadowed_text routes drawing through uber_Misc.DrawText instead of a
                        // plain DrawString; the alpha from MathHelper.Lerp(0, 255, 1) is 255, so
                        // plain text is fully opaque.
                        if (!shadowed_text)
                        {
                        batch.DrawString(font, rem, new Vector2(inner_bounds.Left + x, inner_bounds.Top + y), Color.FromNonPremultiplied(text_color.R, text_color.G, text_color.B,
                                (byte)MathHelper.Lerp((float)0, (float)255, 1)), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                        }
                        else
                        {
                            uber_Misc.DrawText(batch, font, rem, new Vector2(inner_bounds.Left + x, inner_bounds.Top + y), 
                                Enums.HAlign.Left, text_color, 1, 0);
                        }
                        // The chunk is drawn before the count advances, so a chunk on the last
                        // allowed line still appears, and the walk then ends through out_of_lines.
                        lineNumber++;

                        if (lineNumber > max_lines)
                        {
                            out_of_lines = true;
                            break;
                        }

                        y += (int)(font.MeasureString(rem).Y * 1);
                        x = 0;
                        line = "";


                        rem = tmp.Substring(charNum, (tmp.Length) - (charNum)); // Exclude the first charNum # of characters from the following string.

                        if ((font.MeasureString(rem).X) > (inner_bounds.Width)) // If the remainder is STILL larger than the limit, then it gets processed by the above.
                        {
                            continue;
                        }
                        else
                        {
                            if (!shadowed_text)
                            {
                            batch.DrawString(font, rem, new Vector2(inner_bounds.Left + x, inner_bounds.Top + y), Color.FromNonPremultiplied(text_color.R, text_color.G, text_color.B,
                                    (byte)MathHelper.Lerp((float)0, (float)255, 1)), 0, Vector2.Zero, 1, SpriteEffects.None, 0); // We draw here cause we know this won't be the last thingy.
                            }
                            else
                            {
                                uber_Misc.DrawText(batch, font, rem, new Vector2(inner_bounds.Left + x, inner_bounds.Top + y), Enums.HAlign.Left, text_color, 1, 0);
                            }
                            // x moves past the final chunk and a space, so the next word continues
                            // on the same line.
                            x = x + (int)(font.MeasureString(rem + " ").X * 1);
                        }
                    }

                    if (out_of_lines)
                    {
                        break;
                    }
                }

                // Only draw word if it will end up being smaller in size...
                if ((font.MeasureString(Words[Word]).X) < (inner_bounds.Width))
                {
                    if (!shadowed_text)
                    {
                    batch.DrawString(font, Words[Word], new Vector2(inner_bounds.Left + x, inner_bounds.Top + y), Color.FromNonPremultiplied(text_color.R, text_color.G, text_color.B,
                            (byte)MathHelper.Lerp((float)0, (float)255, 1)), 0, Vector2.Zero, 1, SpriteEffects.None, 0);
                    }
                    else
                    {
                        uber_Misc.DrawText(batch, font, Words[Word], new Vector2(inner_bounds.Left + x, inner_bounds.Top + y), Enums.HAlign.Left, text_color, 1, 0);
                    }

                    // x includes the trailing space after each word; the return statement
                    // subtracts one space width so the cursor sits right after the word.
                    x = x + (int)(font.MeasureString(Words[Word] + " ").X * 1);
                }

                // line collects the words of the current row only so that its height can be
                // measured when wrapping.
                line = line + Words[Word];


                if (Word + 1 >= Words.Length) // Don't search if we've reached or passed the last word.
                {
                    break;
                }

                // Peek ahead to next word to see if it will fit on the line...
                if (x + (font.MeasureString(Words[Word + 1])).X > (inner_bounds.Width))
                {
                    // The next word would cross the right edge, so drawing moves down by the
                    // current row's height; past max_lines the remaining words are not drawn.
                    y = y + (int)(font.MeasureString(line).Y * 1);
                    x = 0;
                    line = "";

                    lineNumber++;
                    if (lineNumber > max_lines)
                    {
                        break;
                    }
                }


                Word++;
            }

            // If the last word "hi" plus a space measures 18 and a space alone measures 4, the
            // cursor x is the inner left edge plus 14. For empty text the single empty word adds
            // one space, so the cursor sits at the inner left edge.
            return new Point(inner_bounds.Left + x - (int)(font.MeasureString(" ").X * 1),
                             inner_bounds.Top + y);
        }

        /// <summary>
        /// Shows the tail of a long single line: leading characters are dropped one at a time until
        /// the rest plus one space fits, keeping room for the cursor. With a 96-pixel box, 10-pixel
        /// characters and a 4-pixel space, twelve characters measure 124, so three are dropped and
        /// nine remain at 94. It draws with DrawString directly whatever shadowed_text holds, and
        /// returns the position just after the visible text.
        /// </summary>
        private Point DrawFittedScrollingString(SpriteBatch batch) // Return the next character position x/y
        {
            string more_text = text; // Text to draw this frame

            while (font.MeasureString(more_text + " ").X > inner_bounds.Width)
            {
                more_text = more_text.Substring(1, more_text.Length - 1);
            }

            batch.DrawString(font, more_text, new Vector2(inner_bounds.Left, inner_bounds.Top), Color.FromNonPremultiplied(text_color.R, text_color.G, text_color.B,
                            (byte)MathHelper.Lerp((float)0, (float)255, 1)), 0, Vector2.Zero, 1, SpriteEffects.None, 0);

            return new Point(inner_bounds.Left + (int)font.MeasureString(more_text).X, inner_bounds.Top);
        }
    }
}
