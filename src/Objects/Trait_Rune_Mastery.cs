using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Raises the host's maximum levels of two runes by one for each trait level; each mastery
    /// trait names its two runes.
    /// </summary>
    class Trait_Rune_Mastery : Trait
    {
        readonly Runes first, second;

        public Trait_Rune_Mastery(Updatable host, MasterTraitList type, Runes first, Runes second) : base(host, type)
        {
            this.first = first;
            this.second = second;
        }

        public override string GetEffectString(int effect_level)
        {
            return "Increases maximum " + first + " and " + second + " rune levels by " + effect_level;
        }

        public override void Apply()
        {
            if (BaseApply())
            {
                host.component_bounds[(int)first].Y += level;
                host.component_bounds[(int)second].Y += level;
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
                host.component_bounds[(int)first].Y -= level;
                host.component_bounds[(int)second].Y -= level;
            }
        }
    }
}
