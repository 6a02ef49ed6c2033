/*
 * Declares delegate types that supply a Behavior's target and direction point through callbacks,
 * and the directions a behavior can use to hug walls.
 */
using System;
using System.Xml.Serialization;
using Runers.Objects;

namespace Runers.Utilities
{
    public delegate Updatable FindTargetOverride(Behavior b);
    public delegate Microsoft.Xna.Framework.Vector2 GetDirectionPointOverride(Behavior b);

    public enum HugsWallsDirection
    {
        Clockwise,
        CounterClockwise,
        Random,
        None
    }
}
