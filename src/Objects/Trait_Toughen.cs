using UberLibrary;
using Runers.Objects.Buffs;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Keeps a Toughen applier on the host; the applier rolls on each hit taken for a defense
    /// buff that grows with the trait level.
    /// </summary>
    class Trait_Toughen : Trait
    {
        public Trait_Toughen(Updatable host) : base(host, MasterTraitList.Toughen) { }

        public override string GetEffectString(int effect_level)
        {
            return "Chance on taking damage to increase your defense by " + (effect_level * 10) + "%";
        }

        /// <summary>
        /// The applier is built with the current level, so a level change reapplies it.
        /// </summary>
        public override void Apply()
        {
            if (BaseApply())
            {
                uber_Misc.ApplyBuffSimple(host, new Trait_Toughen_Buff_Applier(host, level));
            }
        }

        public override void Unapply()
        {
            if (BaseUnapply())
            {
                int index = host.buffs.FindIndex(b => b is Trait_Toughen_Buff_Applier);
                if (index >= 0)
                {
                    host.RemoveBuff(index);
                }
            }
        }
    }
}
