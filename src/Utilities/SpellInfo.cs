/*
 * Declares ApplyRaceBenefits, a void delegate whose single argument is a Player.
 */
#region Using Statements
using Microsoft.Xna.Framework;
using Runers.Objects;
#endregion

namespace Runers.Utilities
{
    public delegate void ApplyRaceBenefits(Player p);
}
