/*
 * Lists six challenge kinds, Boss through Assassin, valued 0 to 5.
 */
#region Using Statements
#endregion

namespace Runers.Utilities
{
    public enum ChallengeType
    {
        Boss, Speed, Accuracy, Spell, Health, Assassin
    }
}
