using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum Mind and Entropy rune levels by one for each trait level.
    /// </summary>
    class Trait_Mental_Mastery : Trait_Rune_Mastery
    {
        public Trait_Mental_Mastery(Updatable host) : base(host, MasterTraitList.MentalMastery, Runes.Mind, Runes.Entropy) { }
    }
}
