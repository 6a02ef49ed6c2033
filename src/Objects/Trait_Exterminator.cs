using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Has no effect of its own: Spell copies the level into the cast data, and the bullet raises
    /// its crit damage against Bug enemies by 35% per level.
    /// </summary>
    class Trait_Exterminator : Trait
    {
        public Trait_Exterminator(Updatable host) : base(host, MasterTraitList.Exterminator) { }

        public override string GetEffectString(int effect_level)
        {
            return "Increase your crit damage vs Bug type enemies by " + (effect_level * 35) + "%";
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
