/*
 * Holds a string together with its position, width and font, and draws it as white text fitted
 * into a box of that width.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;

namespace Runers.ScreenSystem
{
    public class TextBlock
    {
        string text;
        int x;
        int y;
        int width;

        SpriteFont font;

        public TextBlock(int x, int y, int width, SpriteFont font, string text)
        {
            this.x = x;
            this.y = y;
            this.width = width;
            this.text = text;
            this.font = font;
        }

        public void Draw(ScreenManager sm)
        {
            UberLibrary.uber_Misc.DrawTextInABox(font, width, new Vector2(x, y), sm, Color.White, new string[] { text });
        }
    }
}
