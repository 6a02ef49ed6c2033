using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum Earth and Air rune levels by one for each trait level.
    /// </summary>
    class Trait_Primal_Mastery : Trait_Rune_Mastery
    {
        public Trait_Primal_Mastery(Updatable host) : base(host, MasterTraitList.PrimalMastery, Runes.Earth, Runes.Air) { }
    }
}
