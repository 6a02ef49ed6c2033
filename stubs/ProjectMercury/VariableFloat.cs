// A small replacement for the ProjectMercury particle engine, written for this game:
// release settings that hold a value and a random variation either side of it.
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;

namespace ProjectMercury
{
    public struct VariableFloat
    {
        [ContentSerializer(Optional = true)]
        public float Value;
        [ContentSerializer(Optional = true)]
        public float Variation;

        public static implicit operator VariableFloat(float value)
        {
            return new VariableFloat { Value = value };
        }

        /// <summary>A value drawn evenly from Value - Variation .. Value + Variation.</summary>
        public float Sample(Random random)
        {
            return Value + Variation * (float)(random.NextDouble() * 2.0 - 1.0);
        }
    }

    public struct VariableFloat3
    {
        [ContentSerializer(Optional = true)]
        public Vector3 Value;
        [ContentSerializer(Optional = true)]
        public Vector3 Variation;

        public static implicit operator VariableFloat3(Vector3 value)
        {
            return new VariableFloat3 { Value = value };
        }

        public Vector3 Sample(Random random)
        {
            return Value + Variation * (float)(random.NextDouble() * 2.0 - 1.0);
        }
    }
}
