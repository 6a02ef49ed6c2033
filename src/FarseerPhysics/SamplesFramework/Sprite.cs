/*
 * Pairs a texture with the point it is drawn around.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace FarseerPhysics.SamplesFramework
{
    public struct Sprite
    {
        public Vector2 Origin;
        public Texture2D Texture;

        public Sprite(Texture2D texture, Vector2 origin)
        {
            Texture = texture;
            Origin = origin;
        }

        public Sprite(Texture2D sprite)
        {
            Texture = sprite;
            // The origin is centered, and dividing by 2f keeps half pixels, so a 33x20 texture
            // gives (16.5, 10).
            Origin = new Vector2(sprite.Width / 2f, sprite.Height / 2f);
        }
    }
}
