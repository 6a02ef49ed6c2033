// A small replacement for the ProjectMercury particle engine, written for this game:
// an effect is a list of emitters that are triggered and updated together. It is loaded
// through ContentManager.Load<ParticleEffect> from an XNB that mgcb's XmlImporter builds out of
// an <XnaContent> file whose Asset Type is ProjectMercury.ParticleEffect (mgcb is given this
// assembly with /reference); MonoGame's reflective reader reads it back.
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using ProjectMercury.Emitters;

namespace ProjectMercury
{
    public class ParticleEffect : List<Emitter>
    {
        public void LoadContent(ContentManager content)
        {
            foreach (Emitter emitter in this)
                emitter.LoadContent(content);
        }

        public void Initialise()
        {
            foreach (Emitter emitter in this)
                emitter.Initialise();
        }

        public void Trigger(Vector2 position, float scale)
        {
            foreach (Emitter emitter in this)
                emitter.Trigger(position, scale);
        }

        public void Update(float elapsed_seconds)
        {
            foreach (Emitter emitter in this)
                emitter.Update(elapsed_seconds);
        }

        /// <summary>A copy with its own emitters, modifiers and particles; textures are shared.</summary>
        public ParticleEffect DeepCopy()
        {
            ParticleEffect copy = new ParticleEffect();
            foreach (Emitter emitter in this)
                copy.Add(emitter.DeepCopy());
            return copy;
        }
    }
}
