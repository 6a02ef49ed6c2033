/*
 * Declares BehaviorCallback, a void delegate whose only argument is a Behavior instance.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
using Runers.Objects;
using Runers.Objects.Spells;
#endregion

namespace Runers.Utilities
{
    public delegate void BehaviorCallback(Behavior b);
}
