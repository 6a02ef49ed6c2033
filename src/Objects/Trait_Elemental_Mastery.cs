using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum Fire and Water rune levels by one for each trait level.
    /// </summary>
    class Trait_Elemental_Mastery : Trait_Rune_Mastery
    {
        public Trait_Elemental_Mastery(Updatable host) : base(host, MasterTraitList.ElementalMastery, Runes.Fire, Runes.Water) { }
    }
}
