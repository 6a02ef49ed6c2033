/*
 * Keeps a list of uber_String objects, gives each one a default font when it has none, draws them
 * all in one sprite batch, and updates them every frame after taking out expired ones.
 */
#region Using Statements
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Runers;

#endregion

namespace UberLibrary
{
    public class uber_StringHandler
    {
        private List<uber_String> list;
        public SpriteFont default_font;

        public uber_StringHandler()
        {
            list = new List<uber_String>();
        }

        public uber_StringHandler(SpriteFont default_font)
        {
            list = new List<uber_String>();
            this.default_font = default_font;
        }

        public void clear()
        {
            list.Clear();
        }

        /// <summary>
        /// The default font is assigned before refresh runs, so refresh sees the font the string
        /// will be drawn with; a handler built without a font leaves it null.
        /// </summary>
        public void add(uber_String str)
        {

            if (str.font == null)
            {
                str.font = default_font;
            }

            str.refresh();

            list.Add(str);
        }

        public SpriteFont GetFont(uber_String str)
        {
            if (str.font != null)
            {
                return str.font;
            }

            return default_font;
        }

        public void Draw(SpriteBatch batch, Matrix matrix)
        {
            // Begin and End wrap every string in one batch that uses the resolution transform of
            // matrix, so the batch must not already be begun when Draw is called.
            batch.Begin(SpriteSortMode.Deferred,
               BlendState.AlphaBlend, SamplerState.LinearWrap, DepthStencilState.Default,
               RasterizerState.CullNone, null, Resolution.getTransformationMatrix(matrix));

            for (int i = 0; i < list.Count; ++i)
            {
                list[i].Draw(batch);
            }

            batch.End();
        }

        public void Update(GameTime theGameTime)
        {
            // Expired strings are taken out in this first pass, before the second pass updates
            // what is left in the list.
            for (int i = 0; i < list.Count; ++i)
            {
                uber_String str = list[i];

                if (str.expired)
                {
                    str = null;
                    list.RemoveAt(i);
                }
            }

            for (int i = 0; i < list.Count; ++i)
            {
                list.ElementAt(i).Update(theGameTime);
            }
        }
    }
}
