/*
 * Shows a bordered chat log that stays scrolled to the bottom. Messages go into five parallel
 * lists capped at 500 entries. On each Draw call, every message is wrapped word by word to the
 * inner width, and only the newest lines that fit are drawn. GetTotalLinesUsed runs the same
 * wrapping without drawing, so DrawFittedString knows how many lines to skip at the top. Draw
 * copies the active flag from shared_activity when one is set; an inactive box either vanishes,
 * stays, or fades out near the five-second mark after the last message or deactivation.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers;

namespace UberLibrary
{
    public class uber_Textbox
    {
        /// <summary>
        /// Outer rectangle including the border. inner_bounds is derived from it only in the
        /// constructor, so changing either later means keeping both in step and rerunning
        /// CalculateInternals.
        /// </summary>
        public Rectangle bounds;
        public Rectangle inner_bounds;
        /// <summary>
        /// Thickness in pixels of each of the four border strips; also the inset of inner_bounds on
        /// every side.
        /// </summary>
        public int border_size;
        public Color border_color;
        public Color inner_color;
        public Color text_color;
        public Texture2D border_texture;
        public Texture2D inner_texture;
        public SpriteFont font;
        /// <summary>
        /// texts holds the rendered string of each message. message_types, message_users,
        /// message_users_lengths and message_texts hold data for the same message at the same
        /// index. Every add or remove touches all five lists so the indexes stay aligned.
        /// </summary>
        public List<string> texts;
        public List<MessageType> message_types;
        public List<string> message_users;
        /// <summary>
        /// Number of space-separated words in the username, e.g. 2 for a two-word name;
        /// DrawFittedString colours that many leading words of a User message.
        /// </summary>
        List<int> message_users_lengths;
        public List<string> message_texts;
        /// <summary>
        /// Draw overwrites this from shared_activity whenever shared_activity is set, so setting it
        /// directly only sticks when there is no shared_activity.
        /// </summary>
        public bool active;
        public bool hide_while_inactive;
        /// <summary>
        /// Game time the fade countdown runs from. It is reset when a message arrives (at the next
        /// Draw) and when the box turns inactive.
        /// </summary>
        TimeSpan last_active_time = TimeSpan.Zero;
        public uber_Typebox shared_activity;
        public bool fades;
        public bool shadowed_text;
        /// <summary>
        /// Derived by CalculateInternals from the size of "@" in the current font; max_lines limits
        /// how many wrapped lines are shown.
        /// </summary>
        int max_lines, max_characters_line;
        /// <summary>
        /// The Add methods have no game time, so they set this flag and the next Draw restarts the
        /// fade timer from its own time.
        /// </summary>
        private bool message_added;
        /// <summary>
        /// When a new message pushes the count past this, the oldest entry is dropped from all five
        /// lists.
        /// </summary>
        const int max_message_count = 500;

        /// <summary>
        /// Chooses the drawing colour: Text is white, System is yellow, and User shows the username
        /// words in Tomato and the rest in white.
        /// </summary>
        public enum MessageType
        {
            Text,
            User,
            System
        }

        /// <summary>
        /// Shortcut with a two-pixel border, no textures (so only text is drawn), white colours,
        /// the default font and hiding turned off.
        /// </summary>
        public uber_Textbox(int x, int y, int width, int height)
            : this(x, y, width, height, 2, null, Color.White, null, Color.White, DataLoader.default_font, false)
        {
        }
        public uber_Textbox(int x, int y, int width, int height, int border_sz, Texture2D border_tex, Color bord_color, Texture2D inner_tex, Color in_color, SpriteFont fonty,
            bool hide)
        {
            texts = new List<string>();
            border_size = border_sz;
            bounds = new Rectangle(x, y, width, height);
            // For example, bounds (10, 10, 200, 100) with border 2 give inner_bounds (12, 12, 196,
            // 96).
            inner_bounds = new Rectangle(x + border_size, y + border_size, width - border_size * 2, height - border_size * 2);
            border_texture = border_tex;
            inner_texture = inner_tex;
            font = fonty;
            border_color = bord_color;
            inner_color = in_color;
            hide_while_inactive = hide;
            text_color = Color.White;
            // Needs font and inner_bounds set above, since it measures against them.
            CalculateInternals();
            message_types = new List<MessageType>();
            message_users = new List<string>();
            message_texts = new List<string>();
            message_users_lengths = new List<int>();
        }
        /// <summary>
        /// Estimates capacity from a single glyph: with "@" measuring 10 by 20 and a 196 by 96
        /// inner area, it yields 19 characters per line and 4 lines, both truncated. Call again
        /// after changing font or inner_bounds.
        /// </summary>
        public void CalculateInternals()
        {
            Vector2 v = font.MeasureString("@");
            max_characters_line = (int)((float)inner_bounds.Width / v.X);
            max_lines = (int)((float)inner_bounds.Height / v.Y);
        }
        /// <summary>
        /// Returns the live list itself. Adding to or removing from it directly leaves the other
        /// four lists out of step, and DrawFittedString reads them all by the same index.
        /// </summary>
        public List<string> GetTexts()
        {
            return texts;
        }
        /// <summary>
        /// Plain message drawn in white. The user slots get an empty name and a word count of 0 so
        /// the lists stay aligned.
        /// </summary>
        public void AddTextMessage(string message)
        {
            message_users.Add("");
            message_types.Add(MessageType.Text);
            message_texts.Add(message);
            message_users_lengths.Add(0);
            texts.Add(message);
            if (texts.Count > max_message_count)
            {
                texts.RemoveAt(0);
                message_users.RemoveAt(0);
                message_types.RemoveAt(0);
                message_texts.RemoveAt(0);
                message_users_lengths.RemoveAt(0);
            }
            message_added = true;
        }
        /// <summary>
        /// Same bookkeeping as AddTextMessage, but tagged System, which DrawFittedString draws in
        /// yellow.
        /// </summary>
        public void AddSystemMessage(string message)
        {
            message_users.Add("");
            message_types.Add(MessageType.System);
            message_texts.Add(message);
            message_users_lengths.Add(0);
            texts.Add(message);
            if (texts.Count > max_message_count)
            {
                texts.RemoveAt(0);
                message_users.RemoveAt(0);
                message_types.RemoveAt(0);
                message_texts.RemoveAt(0);
                message_users_lengths.RemoveAt(0);
            }
            message_added = true;
        }
        /// <summary>
        /// Stores the name and text separately and the combined "name: text" in texts. For "Dark
        /// Elf" and "hi", texts gets "Dark Elf: hi" and the word count is 2, so "Dark" and "Elf:"
        /// are drawn in Tomato.
        /// </summary>
        public void AddUserMessage(string username, string message)
        {
            message_users.Add(username);
            message_types.Add(MessageType.User);
            message_texts.Add(message);
            message_users_lengths.Add(username.Split(' ').Length);
            texts.Add(username + ": " + message);
            if (texts.Count > max_message_count)
            {
                texts.RemoveAt(0);
                message_users.RemoveAt(0);
                message_types.RemoveAt(0);
                message_texts.RemoveAt(0);
                message_users_lengths.RemoveAt(0);
            }
            message_added = true;
        }
        /// <summary>
        /// Empties all five lists together; the fade timer and active state are left as they are.
        /// </summary>
        public void Clear()
        {
            texts.Clear();
            message_users.Clear();
            message_types.Clear();
            message_texts.Clear();
            message_users_lengths.Clear();
        }
        /// <summary>
        /// Must be called outside any open Begin/End on batch, since it begins and ends its own
        /// pass using the resolution transformation matrix.
        /// </summary>
        public void Draw(SpriteBatch batch, GameTime time)
        {
            // Applies a pending message arrival to the fade timer, using this frame's time.
            if (message_added)
            {
                last_active_time = time.TotalGameTime;
                message_added = false;
            }
            // Follows shared_activity. Becoming active needs no timestamp, while becoming inactive
            // starts the fade countdown from now.
            if (active == false && shared_activity != null && shared_activity.active == true)
            {
                active = true;
            }
            else if (active == true && shared_activity != null && shared_activity.active == false)
            {
                active = false;
                last_active_time = time.TotalGameTime;
            }
            if (active == false)
            {
                if (hide_while_inactive)
                {
                    return;
                }
                if (fades)
                {
                    // When uber_Misc.has_time_expired reports that 5 has run out since
                    // last_active_time, the box is skipped entirely.
                    if (uber_Misc.has_time_expired(5,
                        last_active_time,
                        new RunersTime(time.TotalGameTime, time.ElapsedGameTime)))
                    {
                        return;
                    }
                }
            }
            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix());
            // Full opacity unless fading. During the fifth inactive second, alpha falls linearly:
            // 4.5 s since last_active_time gives Lerp(0, 255, 0.5) = 127.5, cast to 127. Below 4 s
            // it stays 255.
            byte alph_val = 255;
            if (active == false && fades == true)
            {
                if ((time.TotalGameTime - last_active_time).TotalSeconds < 5)
                {
                    if ((time.TotalGameTime - last_active_time).TotalSeconds >= 4)
                    {
                        alph_val = (byte)MathHelper.Lerp(0, 255, 5 - (float)(time.TotalGameTime - last_active_time).TotalSeconds);
                    }
                }
            }
            if (border_texture != null)
            {
                // The top and bottom strips span the full width; the side strips fit between them,
                // so the corners are not drawn twice.
                batch.Draw(border_texture, new Rectangle(bounds.X, bounds.Y, bounds.Width, border_size), uber_Misc.ApplyAlpha(border_color, alph_val));
                batch.Draw(border_texture, new Rectangle(bounds.X, bounds.Y + bounds.Height - border_size, bounds.Width, border_size), uber_Misc.ApplyAlpha(border_color, alph_val));
                batch.Draw(border_texture, new Rectangle(bounds.X, bounds.Y + border_size, border_size, bounds.Height - border_size * 2), uber_Misc.ApplyAlpha(border_color, alph_val));
                batch.Draw(border_texture, new Rectangle(bounds.X + bounds.Width - border_size, bounds.Y + border_size, border_size, bounds.Height - border_size * 2), uber_Misc.ApplyAlpha(border_color, alph_val));
            }
            // The fill covers only inner_bounds, inside the border.
            if (inner_texture != null)
            {
                batch.Draw(inner_texture, new Rectangle(inner_bounds.X, inner_bounds.Y, inner_bounds.Width, inner_bounds.Height), uber_Misc.ApplyAlpha(inner_color, alph_val));
            }
            // Text goes last so it sits above the fill in this deferred batch.
            DrawFittedString(batch, alph_val);
            batch.End();
        }
        /// <summary>
        /// Counts wrapped lines for all messages using the same rules as DrawFittedString, without
        /// drawing. The two methods must change together or the scroll offset drifts. The count
        /// starts at 1 and each message adds one line after its last, so 10 one-line messages give
        /// 11.
        /// </summary>
        private int GetTotalLinesUsed()
        {
            int whole_lines = 1;
            // A much more logically efficient formula, but slower
            for (int r = 0; r < texts.Count; r++)
            {
                // Words are split on single spaces; consecutive spaces yield empty words that
                // still add a space's width.
                string[] words = texts[r].Split(' ');
                int current_wholelinefragment_width_sum = 0,
                    current_wholeline_height = 0;
                string current_wholelinefragment_contents = "";
                string remainder = null;

                for (int c = 0; c < words.Length; c++)
                {
                    // A word wider than the whole inner width is cut into pieces; any other word
                    // leaves remainder empty.
                    if (font.MeasureString(words[c]).X > inner_bounds.Width)
                    {
                        remainder = words[c];
                    }
                    else
                    {
                        remainder = "";
                    }
                    while (font.MeasureString(remainder).X > inner_bounds.Width)
                    {
                        int r_c;
                        // Finds the longest prefix that fits after what is already on the line:
                        // the loop stops at the first length that overflows, then steps back one.
                        for (r_c = 0; r_c < remainder.Length; r_c++)
                        {
                            float widthletterr_c = font.MeasureString(remainder.Substring(0, r_c)).X;
                            if ((current_wholelinefragment_width_sum + widthletterr_c > inner_bounds.Width))
                            {
                                r_c--;
                                break;
                            }
                        }
                        string widthpieceremainder = remainder;
                        // Each cut piece ends a line; the rest of the word carries on to the next
                        // line and is tested again by the while condition.
                        remainder = widthpieceremainder.Substring(0, r_c);
                        current_wholeline_height += (int)(font.MeasureString(remainder).Y * 1f);
                        current_wholelinefragment_width_sum = 0;
                        current_wholelinefragment_contents = "";
                        whole_lines++;
                        remainder = widthpieceremainder.Substring(r_c, widthpieceremainder.Length - r_c);
                        // Once the leftover fits, its width plus a space starts the new line.
                        if (!(font.MeasureString(remainder).X > inner_bounds.Width))
                            current_wholelinefragment_width_sum += (int)(font.MeasureString(remainder + ' ').X * 1f);
                    }

                    // Only a word that fit from the start adds its own width here; a cut word
                    // already did so through its leftover.
                    if (remainder == "" && font.MeasureString(words[c]).X < inner_bounds.Width)
                    {
                        current_wholelinefragment_width_sum += (int)(font.MeasureString(words[c] + ' ').X * 1f);
                    }
                    current_wholelinefragment_contents += words[c] + " ";
                    if (c + 1 >= words.Length) { break; }
                    // Wraps before the next word if it would overflow. The last word breaks out
                    // first, since there is no next word to test.
                    if (current_wholelinefragment_width_sum + font.MeasureString(words[c + 1]).X > inner_bounds.Width)
                    {
                        current_wholeline_height += (int)(font.MeasureString(current_wholelinefragment_contents).Y * 1f);
                        current_wholelinefragment_width_sum = 0;
                        current_wholelinefragment_contents = "";
                        whole_lines++;
                    }
                }
                // Every message ends its own line, whether or not it wrapped.
                whole_lines++;
            }
            return whole_lines;
        }
        private void DrawFittedString(SpriteBatch batch, byte alpha)
        {
            int whole_lines = GetTotalLinesUsed();
            int current_wholeline_height = 0;
            int current_wholeline = 1;
            // c_color carries over between messages. Only System and Text reset it here; User
            // messages set it per word below.
            Color c_color = uber_Misc.ApplyAlpha(Color.White, alpha);
            for (int r = 0; r < texts.Count; r++)
            {
                if (message_types[r] == MessageType.System)
                {
                    c_color = uber_Misc.ApplyAlpha(Color.Yellow, alpha);
                }
                if (message_types[r] == MessageType.Text)
                {
                    c_color = uber_Misc.ApplyAlpha(Color.White, alpha);
                }
                Color init = uber_Misc.ApplyAlpha(c_color, alpha);
                string[] words = texts[r].Split(' ');
                int current_wholelinefragment_width_sum = 0,
                    current_wholeline_width = 0;
                string current_wholelinefragment_contents = "";
                string remainder = null;
                bool isLineOnScreen = false;
                // Decides visibility for this message's first line. Later wraps and the message
                // end recheck it as current_wholeline grows.
                if (current_wholeline > whole_lines - max_lines)
                {
                    isLineOnScreen = true;
                }
                for (int c = 0; c < words.Length; c++)
                {
                    if (message_types[r] == MessageType.User)
                    {
                        // The first message_users_lengths[r] words are the username, the last one
                        // carrying the colon; they are drawn in Tomato.
                        if (c < message_users_lengths[r])
                        {
                            c_color = uber_Misc.ApplyAlpha(Color.Tomato, alpha);
                        }
                        else
                        {
                            c_color = uber_Misc.ApplyAlpha(Color.White, alpha);
                        }
                    }
                    if (font.MeasureString(words[c]).X > inner_bounds.Width)
                    {
                        remainder = words[c];
                    }
                    else
                    {
                        remainder = "";
                    }
                    // Cuts an over-wide word into pieces as GetTotalLinesUsed does, drawing each
                    // piece on its own line at the current x offset.
                    while (font.MeasureString(remainder).X > inner_bounds.Width)
                    {
                        int d;
                        for (d = 0; d < remainder.Length; d++)
                        {
                            float widthletterd = font.MeasureString(remainder.Substring(0, d)).X;
                            if ((current_wholelinefragment_width_sum + widthletterd > inner_bounds.Width))
                            {
                                d--;
                                break;
                            }
                        }
                        string widthpieceremainder = remainder;
                        remainder = widthpieceremainder.Substring(0, d);
                        if (isLineOnScreen == true)
                        {
                            if (shadowed_text == false)
                            {
                                batch.DrawString(font, remainder, new Vector2(inner_bounds.Left + current_wholelinefragment_width_sum, inner_bounds.Top + current_wholeline_height), c_color);
                            }
                            else
                            {
                                uber_Misc.DrawText(batch, font, remainder, new Vector2(inner_bounds.Left + current_wholelinefragment_width_sum, inner_bounds.Top + current_wholeline_height), HAlign.Left, c_color,
                                    1, 0);
                            }
                        }
                        current_wholeline++;
                        if (isLineOnScreen == true)
                        {
                            // Height only advances for lines that were drawn, which keeps the
                            // visible block pinned to the top of inner_bounds.
                            current_wholeline_height += (int)(font.MeasureString(remainder).Y * 1f);
                        }
                        if (current_wholeline > whole_lines - max_lines)
                        {
                            isLineOnScreen = true;
                        }
                        current_wholelinefragment_width_sum = 0;
                        current_wholelinefragment_contents = "";
                        remainder = widthpieceremainder.Substring(d, widthpieceremainder.Length - d);
                        // A leftover that fits is drawn at the start of the new line, and its
                        // width plus a space becomes that line's x offset.
                        if (!(font.MeasureString(remainder).X > inner_bounds.Width))
                        {
                            if (isLineOnScreen == true)
                            {
                                if (shadowed_text == false)
                                {
                                    batch.DrawString(font, remainder, new Vector2(inner_bounds.Left + current_wholelinefragment_width_sum, inner_bounds.Top + current_wholeline_height), c_color);
                                }
                                else
                                {
                                    uber_Misc.DrawText(batch, font, remainder, new Vector2(inner_bounds.Left + current_wholelinefragment_width_sum, inner_bounds.Top + current_wholeline_height), HAlign.Left, c_color,
                                        1, 0);
                                }
                            }
                            current_wholelinefragment_width_sum += (int)(font.MeasureString(remainder + ' ').X * 1f);
                        }
                    }

                    // A word that fit unbroken is drawn at the running x offset, which then moves
                    // past the word and one space.
                    if (remainder == "")
                    {
                        if (isLineOnScreen == true)
                        {
                            if (shadowed_text == false)
                            {
                                batch.DrawString(font, words[c], new Vector2(inner_bounds.Left + current_wholelinefragment_width_sum, inner_bounds.Top + current_wholeline_height), c_color);
                            }
                            else
                            {
                                uber_Misc.DrawText(batch, font, words[c], new Vector2(inner_bounds.Left + current_wholelinefragment_width_sum, inner_bounds.Top + current_wholeline_height),
                                    HAlign.Left, c_color, 1, 0);
                            }
                        }
                        current_wholelinefragment_width_sum += (int)(font.MeasureString(words[c] + ' ').X * 1f);
                    }
                    current_wholelinefragment_contents += words[c];
                    if (c + 1 >= words.Length) { break; }
                    // Same wrap test as GetTotalLinesUsed: start a new line before a next word
                    // that would overflow.
                    if ((current_wholelinefragment_width_sum + font.MeasureString(words[c + 1]).X > inner_bounds.Width))
                    {
                        if (isLineOnScreen == true)
                        {
                            current_wholeline_height += (int)(font.MeasureString(current_wholelinefragment_contents).Y * 1f);
                        }
                        current_wholelinefragment_width_sum = 0;
                        current_wholelinefragment_contents = "";
                        current_wholeline++;
                        if (current_wholeline > whole_lines - max_lines)
                        {
                            isLineOnScreen = true;
                        }
                    }
                }
                if (isLineOnScreen == true)
                {
                    // Moves down by the height of the whole message string, which is one font line
                    // for text without line breaks.
                    current_wholeline_height += (int)(font.MeasureString(texts[r]).Y * 1f);
                }
                current_wholeline++;
                if (current_wholeline > whole_lines - max_lines)
                {
                    isLineOnScreen = true;
                }
            }
        }
    }
}
