using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum Mind and Entropy rune levels by one for each trait level.
    /// </summary>
    class Trait_Mental_Mastery : Trait
    {
        public Trait_Mental_Mastery(Updatable host) : base(host, MasterTraitList.MentalMastery) { }

        public override string GetEffectString(int effect_level)
        {
            return "Increases maximum Mind and Entropy rune levels by " + effect_level;
        }

        public override void Apply()
        {
            if (BaseApply())
            {
                host.component_bounds[(int)Runes.Mind].Y += level;
                host.component_bounds[(int)Runes.Entropy].Y += level;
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
                host.component_bounds[(int)Runes.Mind].Y -= level;
                host.component_bounds[(int)Runes.Entropy].Y -= level;
            }
        }
    }
}
