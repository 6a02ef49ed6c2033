using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum Shock and Speed rune levels by one for each trait level.
    /// </summary>
    class Trait_Alacrity_Mastery : Trait
    {
        public Trait_Alacrity_Mastery(Updatable host) : base(host, MasterTraitList.AlacrityMastery) { }

        public override string GetEffectString(int effect_level)
        {
            return "Increases maximum Shock and Speed rune levels by " + effect_level;
        }

        public override void Apply()
        {
            if (BaseApply())
            {
                host.component_bounds[(int)Runes.Shock].Y += level;
                host.component_bounds[(int)Runes.Speed].Y += level;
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
                host.component_bounds[(int)Runes.Shock].Y -= level;
                host.component_bounds[(int)Runes.Speed].Y -= level;
            }
        }
    }
}
