/*
 * Three states, Locked, Unlocked and Completed, with implicit values 0, 1 and 2.
 */
#region Using Statements
using System;
#endregion

namespace Runers.Utilities
{
    public enum Progress
    {
        Locked,
        Unlocked,
        Completed
    }
}
