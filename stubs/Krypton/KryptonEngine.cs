// Stand-in for the Krypton 2D light renderer: it holds the lights and settings the game gives it
// and hands them back, and draws no light and no shadow.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;

namespace Krypton
{
    public class KryptonEngine : DrawableGameComponent
    {
        private readonly List<ILight2D> lights = new List<ILight2D>();

        public Color AmbientColor { get; set; } = Color.Black;
        public bool SpriteBatchCompatablityEnabled { get; set; }
        public CullMode CullMode { get; set; } = CullMode.CullCounterClockwiseFace;
        public Matrix Matrix { get; set; } = Matrix.Identity;
        public Random random;

        public KryptonEngine(Game game, string effectAssetName)
            : base(game)
        {
        }

        /// <summary>
        /// The lights in the scene. A light whose Expire period has run out is dropped here, as
        /// the renderer would drop it once it has faded.
        /// </summary>
        public List<ILight2D> Lights
        {
            get
            {
                lights.RemoveAll(l => l is Light2D light && light.HasExpired);
                return lights;
            }
        }

        /// <summary>
        /// Would render the light map for the coming frame; the stand-in draws nothing.
        /// </summary>
        public void LightMapPrepare()
        {
        }
    }

    public static class LightTextureBuilder
    {
        /// <summary>
        /// A size x size texture that is white at the centre and fades to transparent at the edge.
        /// </summary>
        public static Texture2D CreatePointLight(GraphicsDevice device, int size)
        {
            Texture2D texture = new Texture2D(device, size, size);
            Color[] data = new Color[size * size];
            float radius = size / 2f;
            for (int y = 0; y < size; y++)
            {
                for (int x = 0; x < size; x++)
                {
                    float d = Vector2.Distance(new Vector2(x + 0.5f, y + 0.5f), new Vector2(radius, radius)) / radius;
                    float v = MathHelper.Clamp(1f - d, 0f, 1f);
                    data[y * size + x] = new Color(v, v, v, v);
                }
            }
            texture.SetData(data);
            return texture;
        }
    }
}
