/*
 * Animates a carousel of textures laid out on an ellipse, with the selected entry at origin drawn
 * largest. Seven parallel lists hold each entry's texture plus its current, original and target
 * position and scale, and they must stay the same length. SetSelectedIndex snapshots where entries
 * are now, assigns new targets and sets smooth to 1. Update then eases smooth to 0, interpolating
 * each entry from snapshot to target, and Draw renders the current values. InstantlyReachTarget
 * skips the animation by copying the targets into the snapshot and current values.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Runers;

namespace UberLibrary
{
    public class uber_3dRotary
    {
        List<Texture2D> textures;
        List<Vector2> current_positions;
        List<Vector2> original_positions;
        List<Vector2> target_positions;
        public int selected_index;

        /// <summary>
        /// Animation progress: 1 means entries sit at their original snapshot, 0 means they have
        /// reached their target.
        /// </summary>
        private float smooth = 0;

        /// <summary>
        /// Sets the animation speed: Update subtracts time/60 from smooth on each call, so time = 1
        /// takes 60 updates and time = 2 takes 30.
        /// </summary>
        public float time = 1f;
        public Vector2 origin = Vector2.Zero;
        public Vector2 image_size = new Vector2(64, 64);
        public int xradius = 150;
        public int yradius = 150;
        /// <summary>
        /// Reading averages the two radii (150 and 100 give 125); writing sets both to the same
        /// value.
        /// </summary>
        public int radius { get { return (xradius + yradius) / 2; } set { xradius = value; yradius = value; } }
        List<float> current_scales;
        List<float> original_scales;
        List<float> target_scales;
        public uber_3dRotary()
        {
            textures = new List<Texture2D>();
            current_positions = new List<Vector2>();
            target_positions = new List<Vector2>();
            original_positions = new List<Vector2>();
            current_scales = new List<float>();
            original_scales = new List<float>();
            target_scales = new List<float>();
        }

        public void Update(GameTime gameTime)
        {
            if (smooth > 0f)
                smooth -= (1f / (60f / time)); //this works since we want 60 steps in change sap_amount. This won't work so well when the game is at lower than 60fps for some time, but oh well
            if (smooth < 0f)
                smooth = 0f;
            for (int i = 0; i < original_positions.Count; i++)
            {
                // Squaring smooth eases the motion; at smooth 0.5 an entry is a quarter of the way
                // from target back toward its snapshot, meaning three quarters of the way there.
                float smoothamt = (float)Math.Pow(smooth, 2f);

                //setup current position
                float X = target_positions[i].X + smoothamt * (original_positions[i].X - target_positions[i].X);
                float Y = target_positions[i].Y + smoothamt * (original_positions[i].Y - target_positions[i].Y);
                current_positions[i] = new Vector2(X, Y);

                //setup current scales
                float scale = target_scales[i] + smoothamt * (original_scales[i] - target_scales[i]);
                current_scales[i] = scale;
            }
        }

        public void AddMenuItem(Texture2D tex)
        {
            textures.Add(tex);
            current_positions.Add(Vector2.Zero);
            target_positions.Add(Vector2.Zero);
            original_positions.Add(Vector2.Zero);
            target_scales.Add(0f);
            current_scales.Add(0f);
            original_scales.Add(0f);
            // Adding an entry changes the spacing between slots, so every entry's target is
            // recomputed and snapped to.
            RecreateHomePositions();
        }

        public void Draw(GameTime gameTime, SpriteBatch batch)
        {
            if (selected_index > textures.Count)
                selected_index = textures.Count;




            // FrontToBack sorting with a layer depth of Y / VHeight draws entries lower on screen
            // on top of higher ones.
            batch.Begin(SpriteSortMode.FrontToBack, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.None, RasterizerState.CullCounterClockwise, null, Resolution.getTransformationMatrix());

            for (int i = 0; i < textures.Count; i++)
            {
                int distance_from_selected = (i - selected_index + textures.Count) % textures.Count;

                Vector2 center = (current_positions[i]);

                Rectangle sc = new Rectangle((int)(current_positions[i].X - ((image_size.X * current_scales[i])) / 2f),
                    (int)(current_positions[i].Y - (image_size.Y * current_scales[i]) / 2f),
                    uber_Misc.Round(image_size.X * current_scales[i]),
                    uber_Misc.Round(image_size.Y * current_scales[i]));

                float pos = current_positions[i].Y/Resolution.VHeight; //used to layer the rotary so that sprites that should appear on top appear on top
                batch.Draw(textures[i], sc, null, Color.White, 0f, Vector2.Zero, SpriteEffects.None, pos);

            }

            batch.End();
        }

        Vector2 GetEntryCirclePosition(int index)
        {
            // Slot 0 is the front: the selected entry sits exactly at origin.
            if (index == 0)
                return origin;
            // With p = index/Count, X works out to origin.X + xradius·sin(2πp) and Y to origin.Y −
            // yradius·sin(πp). With 4 entries, slot 1 lands at (origin.X + xradius, origin.Y −
            // 0.71·yradius), slot 2 directly above origin at origin.Y − yradius, and slot 3
            // mirrored on the left.
            float position = (float)index / (float)textures.Count;
            float X = origin.X;
            float Y = origin.Y;
            if (position <= 0.5f)
            {
                float x_addition = (float)Math.Cos(MathHelper.PiOver2 + MathHelper.Pi * (position / 0.5));
                X -= xradius * x_addition;
            }
            else
            {
                float x_addition = (float)Math.Cos(MathHelper.PiOver2 + MathHelper.Pi * (position / 0.5));
                X -= xradius * x_addition;
            }
            Y -= yradius * (float)Math.Sin(MathHelper.Pi * position);


            return new Vector2(X, Y);
        }

        float GetEntryCircleScale(int index)
        {
            int index_ex = index;
            // Indexes up to half the count are shifted by Count so the scale falls off
            // symmetrically; with 4 entries, slots 0 to 3 get 1.5, 1.0, 0.5 and 1.0.
            if (index_ex <= textures.Count / 2f)
                index_ex += textures.Count;

            return 1.5f - MathHelper.Distance(index_ex, textures.Count) / (textures.Count / 2f);
        }

        void RecreateHomePositions()
        {
            // Uses the raw index as the slot, so this layout ignores selected_index.
            for (int i = 0; i < textures.Count; i++)
            {
                target_positions[i] = GetEntryCirclePosition(i);
                target_scales[i] = GetEntryCircleScale(i);
            }

            InstantlyReachTarget();
        }

        public void InstantlyReachTarget(int index)
        {
            SetSelectedIndex(index);
            InstantlyReachTarget();
        }

        public void InstantlyReachTarget()
        {
            for (int i = 0; i < textures.Count; i++)
            {
                // Because original is made equal to target, any smooth value left over in Update
                // has no visible effect.
                original_positions[i] = target_positions[i];
                current_positions[i] = target_positions[i];
                original_scales[i] = target_scales[i];
                current_scales[i] = target_scales[i];
            }
        }

        public void ClearList()
        {
           textures.Clear();
           current_positions.Clear();
           target_positions.Clear();
           original_positions.Clear();
           current_scales.Clear();
           target_scales.Clear();
           original_scales.Clear();
        }

        public void SetSelectedIndex(int index)
        {
            selected_index = index;
            // Out-of-range indexes wrap: Count or more becomes 0, and a negative index becomes
            // Count − 1.
            if (selected_index >= original_positions.Count)
                selected_index = 0;
            if (selected_index < 0)
                selected_index = original_positions.Count - 1;
            smooth = 1f;
            for (int i = 0; i < original_positions.Count; i++)
            {
                // Starting from the current values lets a selection made mid-animation continue
                // from wherever the entries are.
                original_positions[i] = current_positions[i];
                // Entry i takes slot (i − selected + Count) % Count, so the selected entry gets
                // slot 0; with 4 entries and selection 1, entry 0 goes to slot 3.
                target_positions[i] = GetEntryCirclePosition((i - selected_index + textures.Count) % textures.Count);

                original_scales[i] = current_scales[i];
                target_scales[i] = GetEntryCircleScale((i - selected_index + textures.Count) % textures.Count);
            }
        }
    }
}
