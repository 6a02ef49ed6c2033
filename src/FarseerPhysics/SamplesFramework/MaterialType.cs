/*
 * Five material patterns, Blank through Pavement, numbered 0 to 4 implicitly.
 */
namespace FarseerPhysics.SamplesFramework
{
    public enum MaterialType
    {
        Blank,
        Dots,
        Squares,
        Waves,
        Pavement
    }
}
