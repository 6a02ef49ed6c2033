using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics; // DO NOT TAKE THIS OUT
using Microsoft.Xna.Framework.Graphics.PackedVector;
using FarseerPhysics.SamplesFramework;
#if WINDOWS_PHONE
using FarseerPhysics.SamplesFramework;
#else
using Microsoft.Xna.Framework.Input;
#endif

namespace UberLibrary
{
    public class uber_ImageHandler
    {
        List<uber_Image> list;

        public uber_ImageHandler()
        {
            list = new List<uber_Image>();
        }

        public void clear()
        {
            list.Clear();
        }

        public void add(uber_Image str)
        {
            list.Add(str);
        }

        public void Draw(SpriteBatch batch)
        {
            for (int i = 0; i < list.Count; i++)
            {
                list[i].Draw(batch);
            }
        }

        public void Update(GameTime theGameTime)
        {
            for (int i = 0; i < list.Count; i++)
            {
                uber_Image img = list[i];
                if (img.expired == true)
                {
                    list.RemoveAt(i);
                    i--;
                }
            }

            for(int i = 0; i < list.Count; i++)
            {
                list.ElementAt(i).Update(theGameTime);
                list.ElementAt(i).drawn--;
            }
        }

        public void HandleClicks(InputHelper input)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].clicked_callback != null)
                {
                    if (input.IsNewMouseButtonPress(FarseerPhysics.SamplesFramework.MouseButtons.LeftButton))
                    {
                        Rectangle bb = list[i].CurrentBoundingBox;
                        MouseState ms = input.MouseState;

                        if (bb.Contains(new Point(ms.X, input.MouseState.Y)))
                        {
                            list[i].clicked_callback(list[i]);
                        }
                    }
                }
            }
        }
    }
}
