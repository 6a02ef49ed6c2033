using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum Shock and Speed rune levels by one for each trait level.
    /// </summary>
    class Trait_Alacrity_Mastery : Trait_Rune_Mastery
    {
        public Trait_Alacrity_Mastery(Updatable host) : base(host, MasterTraitList.AlacrityMastery, Runes.Shock, Runes.Speed) { }
    }
}
