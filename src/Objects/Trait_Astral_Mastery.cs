using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum Light and Dark rune levels by one for each trait level.
    /// </summary>
    class Trait_Astral_Mastery : Trait
    {
        public Trait_Astral_Mastery(Updatable host) : base(host, MasterTraitList.AstralMastery) { }

        public override string GetEffectString(int effect_level)
        {
            return "Increases maximum Light and Dark rune levels by " + effect_level;
        }

        public override void Apply()
        {
            if (BaseApply())
            {
                host.component_bounds[(int)Runes.Light].Y += level;
                host.component_bounds[(int)Runes.Dark].Y += level;
            }
        }

        /// <summary>
        /// Takes back what Apply added at the same level; SetLevel unapplies before it changes
        /// the level.
        /// </summary>
        public override void Unapply()
        {
            if (BaseUnapply())
            {
                host.component_bounds[(int)Runes.Light].Y -= level;
                host.component_bounds[(int)Runes.Dark].Y -= level;
            }
        }
    }
}
