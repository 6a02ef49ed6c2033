using System;
using UberLibrary;
using Runers.Objects.Buffs;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Keeps a Trait_Arcane_Guardian_Buff on the host; the buff reads this trait's level each step.
    /// </summary>
    class Trait_Arcane_Guardian : Trait
    {
        public Trait_Arcane_Guardian(Updatable host) : base(host, MasterTraitList.ArcaneGuardian) { }

        public override string GetEffectString(int effect_level)
        {
            return "Every " + GetCheckTime(effect_level) + " seconds an arcane guardian shot deals " + GetDamage(effect_level) + " damage";
        }

        /// <summary>
        /// Seconds between shots: 5 at level 1, one less a level, never under 1.
        /// </summary>
        public float GetCheckTime(int trait_level)
        {
            return Math.Max(1f, 6f - trait_level);
        }

        public float GetDamage(int trait_level)
        {
            return 8f * trait_level;
        }

        public override void Apply()
        {
            if (BaseApply())
            {
                uber_Misc.ApplyBuffSimple(host, new Trait_Arcane_Guardian_Buff(host));
            }
        }

        public override void Unapply()
        {
            if (BaseUnapply())
            {
                int index = host.buffs.FindIndex(b => b is Trait_Arcane_Guardian_Buff);
                if (index >= 0)
                {
                    host.RemoveBuff(index);
                }
            }
        }
    }
}
