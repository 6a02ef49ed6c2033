// A small replacement for the ProjectMercury particle engine, written for this game:
// the effects of one screen and the renderer that draws them.
using System.Collections.Generic;
using ProjectMercury.Renderers;

namespace ProjectMercury
{
    public class ParticleEffectManager : List<ParticleEffect>
    {
        public Renderer Renderer { get; set; }

        public ParticleEffectManager(Renderer renderer)
        {
            Renderer = renderer;
        }

        public void Update(float elapsed_seconds)
        {
            foreach (ParticleEffect effect in this)
                effect.Update(elapsed_seconds);
        }

        /// <summary>The effects are updated one after another whatever parallel asks.</summary>
        public void Update(float elapsed_seconds, bool parallel)
        {
            Update(elapsed_seconds);
        }
    }
}
