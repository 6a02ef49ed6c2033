using System;
using UberLibrary;
using Runers.Objects.Buffs;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Keeps a Trait_Beast_Tamer_Buff on the host; the buff reads this trait's level each step.
    /// </summary>
    class Trait_Beast_Tamer : Trait
    {
        public Trait_Beast_Tamer(Updatable host) : base(host, MasterTraitList.BeastTamer) { }

        public override string GetEffectString(int effect_level)
        {
            return "Every " + GetCheckTime(effect_level) + " seconds a beast in the room is tamed for a while";
        }

        /// <summary>
        /// Seconds between tamings: 10 at level 1, two less a level, never under 2.
        /// </summary>
        public float GetCheckTime(int trait_level)
        {
            return Math.Max(2f, 12f - 2f * trait_level);
        }

        public override void Apply()
        {
            if (BaseApply())
            {
                uber_Misc.ApplyBuffSimple(host, new Trait_Beast_Tamer_Buff(host));
            }
        }

        public override void Unapply()
        {
            if (BaseUnapply())
            {
                int index = host.buffs.FindIndex(b => b is Trait_Beast_Tamer_Buff);
                if (index >= 0)
                {
                    host.RemoveBuff(index);
                }
            }
        }
    }
}
