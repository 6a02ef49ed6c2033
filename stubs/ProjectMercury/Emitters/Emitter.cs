// A small replacement for the ProjectMercury particle engine, written for this game:
// an emitter releases ReleaseQuantity particles on each trigger with its release settings,
// ages and moves them, applies its modifiers and removes them after Term seconds. The
// plain Emitter releases from a point in every direction; the kinds shape the release.
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury.Modifiers;

namespace ProjectMercury.Emitters
{
    public class Emitter
    {
        internal static readonly Random random = new Random();

        [ContentSerializer(Optional = true)]
        public int ReleaseQuantity = 1;
        /// <summary>Lifetime of a particle in seconds.</summary>
        [ContentSerializer(Optional = true)]
        public float Term = 1f;
        [ContentSerializer(Optional = true)]
        public VariableFloat ReleaseSpeed;
        /// <summary>Drawn width of a new particle in pixels.</summary>
        [ContentSerializer(Optional = true)]
        public VariableFloat ReleaseScale = 16f;
        [ContentSerializer(Optional = true)]
        public VariableFloat ReleaseRotation;
        [ContentSerializer(Optional = true)]
        public VariableFloat ReleaseOpacity = 1f;
        [ContentSerializer(Optional = true)]
        public VariableFloat3 ReleaseColour = Vector3.One;
        /// <summary>Velocity added to every new particle.</summary>
        [ContentSerializer(Optional = true)]
        public Vector2 ReleaseImpulse;
        [ContentSerializer(Optional = true)]
        public string ParticleTextureAssetName = "";
        [ContentSerializer(Optional = true)]
        public List<Modifier> Modifiers = new List<Modifier>();

        [ContentSerializerIgnore]
        public Texture2D ParticleTexture;

        private List<Particle> particles = new List<Particle>();

        [ContentSerializerIgnore]
        public IList<Particle> ActiveParticles
        {
            get { return particles; }
        }

        public void LoadContent(ContentManager content)
        {
            if (!string.IsNullOrEmpty(ParticleTextureAssetName))
                ParticleTexture = content.Load<Texture2D>(ParticleTextureAssetName);
        }

        /// <summary>
        /// Only starts an empty list. There is no particle budget here, so the list grows with each
        /// trigger, while Mercury's Initialise sets up a fixed Budget of particles that releases
        /// cannot exceed.
        /// </summary>
        public void Initialise()
        {
            particles = new List<Particle>();
        }

        public void Trigger(Vector2 position, float scale)
        {
            for (int i = 0; i < ReleaseQuantity; i++)
            {
                Vector2 offset, direction;
                GenerateOffsetAndDirection(out offset, out direction);
                Particle particle = new Particle
                {
                    Position = position + offset * scale,
                    Velocity = direction * ReleaseSpeed.Sample(random) * scale + ReleaseImpulse,
                    Scale = ReleaseScale.Sample(random) * scale,
                    Rotation = ReleaseRotation.Sample(random),
                    Colour = ReleaseColour.Sample(random),
                    Opacity = ReleaseOpacity.Sample(random),
                };
                particles.Add(particle);
            }
        }

        public void Update(float elapsed_seconds)
        {
            int kept = 0;
            for (int i = 0; i < particles.Count; i++)
            {
                Particle particle = particles[i];
                particle.Age += elapsed_seconds;
                if (particle.Age >= Term)
                    continue;
                particle.Position += particle.Velocity * elapsed_seconds;
                float age = particle.Age / Term;
                foreach (Modifier modifier in Modifiers)
                    modifier.Process(age, ref particle);
                particles[kept++] = particle;
            }
            particles.RemoveRange(kept, particles.Count - kept);
        }

        /// <summary>Where a new particle starts relative to the trigger position, and the unit
        /// direction it leaves in.</summary>
        protected virtual void GenerateOffsetAndDirection(out Vector2 offset, out Vector2 direction)
        {
            offset = Vector2.Zero;
            direction = RandomDirection();
        }

        public Emitter DeepCopy()
        {
            Emitter copy = (Emitter)MemberwiseClone();
            copy.Modifiers = Modifiers.ConvertAll(m => m.DeepCopy());
            copy.particles = new List<Particle>();
            return copy;
        }

        internal static float RandomFloat(float min, float max)
        {
            return min + (float)random.NextDouble() * (max - min);
        }

        internal static Vector2 RandomDirection()
        {
            float angle = RandomFloat(0f, MathHelper.TwoPi);
            return new Vector2((float)Math.Cos(angle), (float)Math.Sin(angle));
        }

        internal static Vector2 Rotate(Vector2 v, float radians)
        {
            return Vector2.Transform(v, Matrix.CreateRotationZ(radians));
        }
    }
}
