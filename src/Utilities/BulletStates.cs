/*
 * Bullet state identifiers and combinable result flags.
 */
#region Using Statements
using System;
#endregion

namespace Runers.Utilities
{
    public enum BulletStateIDs
    {
        DeificAssassin,
        SlowBurn,
        MysticSeas,
        MysticSkies,
        Cull,
        Serpentfolk
    }

    /// <summary>
    /// Values are 1, 2 and 4, so they combine: DontHurtEnemy | DontApplyBuffs = 6.
    /// </summary>
    [Flags]
    public enum BulletStateRetcode
    {
        NothingToDo = 0x1,
        DontHurtEnemy = 0x2,
        DontApplyBuffs = 0x4
    }
}
