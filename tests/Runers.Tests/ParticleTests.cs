/*
 * Checks the particle library: each test builds an effect through Effect, which adds the emitters
 * and calls Initialise, triggers it at a point, then inspects particle counts, positions, opacity
 * and scale after Update calls.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using Xunit;

namespace Runers.Tests
{
    /// <summary>The particle replacement: triggers release, updates age and remove, modifiers change.</summary>
    public class ParticleTests
    {
        private static ParticleEffect Effect(params Emitter[] emitters)
        {
            ParticleEffect effect = new ParticleEffect();
            effect.AddRange(emitters);
            effect.Initialise();
            return effect;
        }

        [Fact]
        public void TriggerReleasesEachEmittersQuantityAlongItsShape()
        {
            // A length-10 line turned a quarter turn stands vertical through (100, 50), so every
            // particle keeps X at 100 and Y within 45..55, inside the asserted 40..60.
            LineEmitter line = new LineEmitter { ReleaseQuantity = 4, Length = 10f, Angle = MathHelper.PiOver2 };
            ParticleEffect effect = Effect(line, new ConeEmitter { ReleaseQuantity = 2 });

            effect.Trigger(new Vector2(100, 50), 2f);

            Assert.Equal(4, effect[0].ActiveParticles.Count);
            Assert.Equal(2, effect[1].ActiveParticles.Count);
            foreach (Particle particle in line.ActiveParticles)
            {
                Assert.Equal(100f, particle.Position.X, 3);
                Assert.InRange(particle.Position.Y, 40f, 60f);
            }
        }

        [Fact]
        public void UpdateMovesParticlesAndRemovesThemAfterTheirTerm()
        {
            // With ConeAngle 0 every particle leaves in the same direction at 100 units a second,
            // so after 0.4 seconds it is 40 units along X; the next 0.2 seconds take the age to
            // 0.6, past the 0.5 term, and all are removed.
            ConeEmitter cone = new ConeEmitter { ReleaseQuantity = 3, Term = 0.5f, ReleaseSpeed = 100f, ConeAngle = 0f };
            ParticleEffect effect = Effect(cone);
            effect.Trigger(Vector2.Zero, 1f);

            effect.Update(0.4f);
            Assert.Equal(3, cone.ActiveParticles.Count);
            Assert.Equal(40f, cone.ActiveParticles[0].Position.X, 3);

            effect.Update(0.2f);
            Assert.Empty(cone.ActiveParticles);
        }

        [Fact]
        public void ModifiersChangeParticlesAsTheyAge()
        {
            // With a term of 2, one second of update is half the life, so opacity runs halfway
            // from 1 to 0 (0.5) and scale halfway from 10 to 30 (20).
            Emitter emitter = new Emitter { Term = 2f };
            emitter.Modifiers.Add(new OpacityModifier { Initial = 1f, Ultimate = 0f });
            emitter.Modifiers.Add(new ScaleModifier { InitialScale = 10f, UltimateScale = 30f });
            ParticleEffect effect = Effect(emitter);
            effect.Trigger(Vector2.Zero, 1f);

            effect.Update(1f);

            Assert.Equal(0.5f, emitter.ActiveParticles[0].Opacity, 3);
            Assert.Equal(20f, emitter.ActiveParticles[0].Scale, 3);
        }
    }
}
