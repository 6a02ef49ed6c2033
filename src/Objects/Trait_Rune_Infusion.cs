using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Has no effect of its own: Player.AddRune gives a buff of 10% per level, by the rune picked
    /// up, while the player has this trait.
    /// </summary>
    class Trait_Rune_Infusion : Trait
    {
        public Trait_Rune_Infusion(Updatable host) : base(host, MasterTraitList.RuneInfusion) { }

        public override string GetEffectString(int effect_level)
        {
            return "Picking up runes gives you a temporary " + (effect_level * 10) + "% buff";
        }

        public override void Apply()
        {
            BaseApply();
        }

        public override void Unapply()
        {
            BaseUnapply();
        }
    }
}
