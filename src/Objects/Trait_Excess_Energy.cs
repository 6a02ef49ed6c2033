using Runers.Objects.Spells;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Holds the mini bullet spell that Player fires on 10% of its casts, with damage times the
    /// trait level.
    /// </summary>
    class Trait_Excess_Energy : Trait
    {
        public Trait_Excess_Energy_Spell spell;

        public Trait_Excess_Energy(Updatable host) : base(host, MasterTraitList.ExcessEnergy) { }

        public override string GetEffectString(int effect_level)
        {
            return "10% chance on shooting a spell to launch a mini bullet with " + (effect_level * 100) + "% damage.";
        }

        /// <summary>
        /// The spell goes on the host's screen so its bullets update and draw there; a new screen
        /// gets a new spell.
        /// </summary>
        public override void Apply()
        {
            if (BaseApply() && (spell == null || spell.screen_source != host.screen_source))
            {
                spell = new Trait_Excess_Energy_Spell(host, true, -1);
                host.screen_source.objects.Add(spell);
            }
        }

        public override void Unapply()
        {
            BaseUnapply();
        }
    }
}
