// A small replacement for the ProjectMercury particle engine, written for this game:
// modifiers change each live particle as it ages.
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace ProjectMercury.Modifiers
{
    public class Modifier
    {
        /// <summary>age runs from 0 at release to 1 at the end of the emitter's Term.</summary>
        public virtual void Process(float age, ref Particle particle)
        {
        }

        public Modifier DeepCopy()
        {
            return (Modifier)MemberwiseClone();
        }
    }

    /// <summary>Fades the opacity from Initial to Ultimate over the particle's life.</summary>
    public class OpacityModifier : Modifier
    {
        [ContentSerializer(Optional = true)]
        public float Initial = 1f;
        [ContentSerializer(Optional = true)]
        public float Ultimate;

        public override void Process(float age, ref Particle particle)
        {
            particle.Opacity = MathHelper.Lerp(Initial, Ultimate, age);
        }
    }

    /// <summary>Grows the drawn width from InitialScale to UltimateScale over the particle's life.</summary>
    public class ScaleModifier : Modifier
    {
        [ContentSerializer(Optional = true)]
        public float InitialScale = 16f;
        [ContentSerializer(Optional = true)]
        public float UltimateScale = 16f;

        public override void Process(float age, ref Particle particle)
        {
            particle.Scale = MathHelper.Lerp(InitialScale, UltimateScale, age);
        }
    }
}
