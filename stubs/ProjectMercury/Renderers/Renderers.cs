// A small replacement for the ProjectMercury particle engine, written for this game:
// renderers draw every live particle of an effect.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Emitters;

namespace ProjectMercury.Renderers
{
    public abstract class Renderer
    {
        public IGraphicsDeviceService GraphicsDeviceService { get; set; }

        public virtual void LoadContent(ContentManager content)
        {
        }

        public abstract void RenderEffect(ParticleEffect effect, ref Matrix transform);
    }

    /// <summary>Draws each particle as its emitter's texture, centred, Scale pixels wide.</summary>
    public class SpriteBatchRenderer : Renderer
    {
        private SpriteBatch sprite_batch;

        public override void LoadContent(ContentManager content)
        {
            sprite_batch = new SpriteBatch(GraphicsDeviceService.GraphicsDevice);
        }

        public override void RenderEffect(ParticleEffect effect, ref Matrix transform)
        {
            // Every emitter is drawn with alpha blending here, while Mercury's renderer picks the
            // blend for each emitter from its BlendMode.
            sprite_batch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, null, null, null, null, transform);
            foreach (Emitter emitter in effect)
            {
                Texture2D texture = emitter.ParticleTexture;
                if (texture == null)
                    continue;
                Vector2 origin = new Vector2(texture.Width / 2f, texture.Height / 2f);
                foreach (Particle particle in emitter.ActiveParticles)
                {
                    Color colour = new Color(particle.Colour) * particle.Opacity;
                    sprite_batch.Draw(texture, particle.Position, null, colour, particle.Rotation, origin,
                        particle.Scale / texture.Width, SpriteEffects.None, 0f);
                }
            }
            sprite_batch.End();
        }
    }
}
