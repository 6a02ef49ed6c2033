/*
 * Draws a horizontal carousel of text entries centred on opt_origin, with the selected one in the
 * middle and the others fading as they move away. Each entry is stored once in menu_entries and
 * then repeated into index_list slots, so the strip holds at least 25 slots. Each slot owns a
 * current, original and target position and an opacity, kept at the same index in the matching
 * lists. SetSelectedIndex records the current positions as start points and computes new targets.
 * Update eases each slot toward its target over repeated calls, and Draw renders the slots where
 * they currently are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;

using Runers;
using static Runers.Utilities.Enums;

namespace UberLibrary
{
    /// <summary>
    /// One menu item. Its index is its position in the owning menu's menu_entries list, assigned
    /// when it is added.
    /// </summary>
    public struct RotaryEntry
    {
        public bool enabled;
        public RotaryMenuFunction func;
        public int index;
        public string text;
        public object data;

        /// <summary>
        /// Copies field by field. DisableEntry needs a copy because a list of structs returns a
        /// copy, so the changed value must be written back.
        /// </summary>
        public RotaryEntry Copy()
        {
            return new RotaryEntry()
            {
                enabled = enabled,
                func = func,
                index = index,
                text = text,
                data = data
            };
        }
    }

    public class uber_RotaryMenu
    {
        private List<RotaryEntry> menu_entries;
        /// <summary>
        /// Slot lists: index_list maps each slot to an entry index, and the four lists below run in
        /// parallel with it, one element per slot.
        /// </summary>
        private List<int> index_list;
        private List<Vector2> current_positions;
        private List<Vector2> original_positions;
        private List<Vector2> target_positions;
        private List<float> opacities;

        /// <summary>
        /// Animation speed factor. Larger values finish a slide in fewer Update calls.
        /// </summary>
        public float opt_time = 1;
        public Vector2 opt_origin = Vector2.Zero;
        public bool opt_draw_shadowed = false;
        /// <summary>
        /// Number of spacings from the origin at which an entry becomes fully transparent.
        /// </summary>
        public int opt_num_options_border = 3;
        public int opt_pixel_spacing = 80;
        public float opt_scale = 1f;

        public Color opt_selected_color = Color.Orange;
        public Color opt_unselected_color = Color.White;

        public Color opt_disabled_color = Color.Gray;
        public Color opt_disabled_color_selected = Color.Tan;

        /// <summary>
        /// Slot index into index_list, not an entry index. Use GetMenuEntryIndex to get the entry.
        /// </summary>
        public int selected_index;

        public int Size { get { return this.menu_entries.Count; } }
        /// <summary>
        /// Number of slots after entries are repeated, for example 27 for 3 entries.
        /// </summary>
        public int ExpandedSize { get { return this.index_list.Count; } }

        private SpriteFont font;

        /// <summary>
        /// Animation progress. It is 1 right after a selection change and falls to 0 when targets
        /// are reached.
        /// </summary>
        private float smooth;

        public uber_RotaryMenu(SpriteFont font, Vector2 position)
        {
            this.menu_entries = new List<RotaryEntry>();
            this.index_list = new List<int>();
            this.current_positions = new List<Vector2>();
            this.original_positions = new List<Vector2>();
            this.target_positions = new List<Vector2>();
            this.opacities = new List<float>();
            this.font = font;
            this.opt_origin = position;
        }

        public void Update(GameTime gameTime)
        {
            if (this.smooth > 0)
            {
                // Subtracts opt_time/60 on each call, whatever gameTime says. With opt_time 1 a
                // slide takes 60 calls; with 2 it takes 30.
                this.smooth -= 1f / ((60f / this.opt_time));
            }

            if (this.smooth < 0)
                this.smooth = 0;

            for (int i = 0; i < this.original_positions.Count; i++)
            {
                // Squaring makes the remaining offset shrink fastest at the start. At smooth 0.5,
                // a slot has already covered 75% of its path.
                float smoothed = (float)Math.Pow(this.smooth, 2);
                float x = this.target_positions[i].X + smoothed * (this.original_positions[i].X - this.target_positions[i].X);
                float y = this.target_positions[i].Y + smoothed * (this.original_positions[i].Y - this.target_positions[i].Y);

                this.current_positions[i] = new Vector2(x, y);
                this.opacities[i] = this.GetOpacity(i);
            }
        }

        public void AddMenuItem(string text, object data, RotaryMenuFunction function)
        {
            RotaryEntry entry = new RotaryEntry()
            {
                func = function,
                text = text,
                index = this.menu_entries.Count,
                data = data,
                enabled = true
            };

            this.menu_entries.Add(entry);

            this.RebuildMenu();
        }

        public void Draw(GameTime gameTime, SpriteBatch batch)
        {
            // Pulls a stale selection back into range, for example after ClearList, when it
            // becomes 0.
            if (this.selected_index >= this.index_list.Count)
                this.selected_index = Math.Max(0, this.index_list.Count - 1);

            batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.None, RasterizerState.CullCounterClockwise, null, Resolution.getTransformationMatrix());
            for (int i = 0; i < this.index_list.Count; i++)
            {
                Vector2 position = this.current_positions[i];

                Color color = i == this.selected_index ? this.opt_selected_color : this.opt_unselected_color;
                // A disabled entry replaces the normal colours with the disabled pair, keeping the
                // selected/unselected distinction.
                if (!this.menu_entries[this.index_list[i]].enabled)
                    color = i == this.selected_index ? this.opt_disabled_color_selected : this.opt_disabled_color;

                uber_Misc.DrawText(batch, this.font, this.menu_entries[this.index_list[i]].text, position, HAlign.Center, uber_Misc.ApplyAlpha(color, this.opacities[i]), scale: this.opt_scale, shadowed: this.opt_draw_shadowed);
            }
            batch.End();
        }

        //Logic
        private Vector2 GetEntryCirclePosition(int index)
        {
            int distance = 0;
            
            // The argument is already an offset from the selection. This takes the smallest
            // Distance to it, also checking copies shifted one full strip either way, so positions
            // wrap around the ring.
            distance = Math.Min(Math.Min(uber_Misc.Distance(this.selected_index, index), uber_Misc.Distance(this.selected_index, index + this.index_list.Count)), uber_Misc.Distance(this.selected_index, index - this.index_list.Count));

            // Offsets past half the strip count as lying on the left, so the distance becomes
            // negative.
            if (this.index_list.Count / 2 < (index - this.selected_index + this.index_list.Count) % this.index_list.Count)
            {
                distance = -distance;
            }

            distance += this.selected_index;

            // Wraps a result beyond half the strip back to the left end, keeping slots centred
            // around the origin.
            if (distance > this.index_list.Count / 2)
                distance -= this.index_list.Count;

            return new Vector2(this.opt_origin.X + distance * this.opt_pixel_spacing, this.opt_origin.Y);
        }

        private float GetOpacity(int index)
        {
            // With the defaults (3 × 80 = 240 px), a slot 120 px from the origin gets opacity 0.5,
            // and one 240 px or more away gets 0. Current positions must be set before this is
            // called.
            return 1f - Math.Min(MathHelper.Distance(this.opt_origin.X, this.current_positions[index].X) / (this.opt_num_options_border * this.opt_pixel_spacing), 1f);
        }

        public void CallSelectedEntry()
        {
            // The callback receives the entry itself, so it can read data and index. Disabled
            // entries do nothing.
            if (this.menu_entries[this.index_list[this.selected_index]].enabled)
                this.menu_entries[this.index_list[this.selected_index]].func(this.menu_entries[this.index_list[this.selected_index]]);
        }

        private void RebuildMenu()
        {
            this.current_positions.Clear();
            this.target_positions.Clear();
            this.original_positions.Clear();
            this.opacities.Clear();
            this.index_list.Clear();

            // Repeats whole rounds of entries until there are at least 25 slots. For example, 3
            // entries give 27 slots and 30 entries give 30.
            while (this.index_list.Count < 25)
            {
                foreach (RotaryEntry entry in this.menu_entries)
                {
                    this.current_positions.Add(Vector2.Zero);
                    this.target_positions.Add(Vector2.Zero);
                    this.original_positions.Add(Vector2.Zero);
                    this.opacities.Add(0);
                    this.index_list.Add(entry.index);
                }
            }

            for (int i = 0; i < this.index_list.Count; i++)
            {
                // Targets are computed from the slot's offset relative to the current selection.
                this.target_positions[i] = this.GetEntryCirclePosition((i - this.selected_index + this.index_list.Count) % this.index_list.Count);
            }

            // Snaps to the new layout so a rebuild never animates.
            this.InstantlyReachTarget();
        }

        public void InstantlyReachTarget(int index)
        {
            this.SetSelectedIndex(index);
            this.InstantlyReachTarget();
        }

        public void InstantlyReachTarget()
        {
            for (int i = 0; i < this.index_list.Count; i++)
            {
                this.original_positions[i] = this.target_positions[i];
                this.current_positions[i] = this.target_positions[i];
                this.opacities[i] = this.GetOpacity(i);
            }
        }

        public void ClearList()
        {
            // selected_index is left unchanged here. Draw clamps it later.
            this.menu_entries.Clear();
            this.index_list.Clear();
            this.opacities.Clear();
            this.current_positions.Clear();
            this.target_positions.Clear();
            this.original_positions.Clear();
        }

        public void AddSelectedIndex()
        {
            this.SetSelectedIndex(this.selected_index + 1);
        }

        public void SubtractSelectedIndex()
        {
            this.SetSelectedIndex(this.selected_index - 1);
        }

        public void SetSelectedIndex(int index)
        {
            this.selected_index = index;
            // Moving past either end wraps around, so stepping from the last slot returns to 0.
            if (this.selected_index >= this.index_list.Count)
                this.selected_index = 0;
            if (this.selected_index < 0)
                this.selected_index = this.index_list.Count - 1;

            this.smooth = 1f;

            for (int i = 0; i < this.index_list.Count; i++)
            {
                // The slide starts from wherever the slot currently is, so a new selection in
                // mid-animation continues smoothly.
                this.original_positions[i] = this.current_positions[i];
                this.target_positions[i] = this.GetEntryCirclePosition((i - this.selected_index + this.index_list.Count) % this.index_list.Count);

                // A slot that would travel more than half the strip is wrapping to the other end,
                // so it jumps instead of crossing the screen. With 25 slots and 80 px spacing,
                // that limit is 12 × 80 = 960 px.
                if (MathHelper.Distance(this.original_positions[i].X, this.target_positions[i].X) > this.opt_pixel_spacing * (this.index_list.Count / 2))
                    this.original_positions[i] = this.target_positions[i];
            }
        }

        public RotaryEntry GetEntryAt(int index)
        {
            // Takes a slot index, like selected_index, and resolves it to the underlying entry.
            return this.menu_entries[this.index_list[index]];
        }

        public string GetSelectedText()
        {
            return this.menu_entries[this.index_list[this.selected_index]].text;
        }

        public void DisableEntry(int index)
        {
            // Takes an entry index into menu_entries, so every slot that repeats this entry shows
            // as disabled.
            RotaryEntry r = this.menu_entries[index].Copy();
            r.enabled = false;
            this.menu_entries[index] = r;
        }

        public int GetMenuEntryIndex()
        {
            // Maps the selected slot back to the position of its entry in menu_entries.
            return this.menu_entries[this.index_list[this.selected_index]].index;
        }
    }
}
