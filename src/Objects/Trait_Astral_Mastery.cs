using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum Light and Dark rune levels by one for each trait level.
    /// </summary>
    class Trait_Astral_Mastery : Trait_Rune_Mastery
    {
        public Trait_Astral_Mastery(Updatable host) : base(host, MasterTraitList.AstralMastery, Runes.Light, Runes.Dark) { }
    }
}
