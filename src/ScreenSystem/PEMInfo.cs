/*
 * Settings for registering a particle: its register string, a draw depth defaulting to
 * OverObjects, and a load flag defaulting to true.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace Runers.ScreenSystem
{
    public class PEMInfo
    {
        public string register = "";

        public ParticleDepth depth = ParticleDepth.OverObjects;

        public bool load = true;

        public PEMInfo()
        {
        }
    }
}
