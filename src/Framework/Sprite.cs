using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Framework
{
    /// <summary>
    /// Pairs a texture with the origin it is drawn and rotated around.
    /// </summary>
    public struct Sprite
    {
        public Vector2 Origin;
        public Texture2D Texture;

        /// <summary>
        /// Creates a new sprite with the specified texture and origin.
        /// </summary>
        public Sprite(Texture2D texture, Vector2 origin)
        {
            Texture = texture;
            Origin = origin;
        }

        /// <summary>
        ///  Creates a new sprite with the specified texture and an origin in the center of the sprite.
        /// </summary>
        public Sprite(Texture2D sprite)
        {
            Texture = sprite;
            // Dividing by 2f keeps half pixels, so a 33-pixel-wide texture gets an origin x of
            // 16.5. A null texture throws here.
            Origin = new Vector2(sprite.Width / 2f, sprite.Height / 2f);
        }
    }
}
