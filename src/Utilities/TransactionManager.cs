/*
 * Void delegate matching RemoveHealth's signature: a float amount and a RemoveHealthType.
 */
#region Using Statements
#endregion

namespace Runers.Utilities
{
    public delegate void RemoveHealthCallback(float amount, Objects.Hittable.RemoveHealthType type);
}
