/*
 * Selects whether a particle draws beneath or above game objects.
 */
#region Using Statements
#endregion

namespace Runers.ScreenSystem
{
    public enum ParticleDepth
    {
        UnderObjects,
        OverObjects
    }
}
