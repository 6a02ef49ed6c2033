using System;
using UberLibrary;
using Runers.Objects.Buffs;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    /// <summary>
    /// Keeps a Trait_Earthborn_Buff on the host; the buff reads this trait's level each step.
    /// </summary>
    class Trait_Earthborn : Trait
    {
        public Trait_Earthborn(Updatable host) : base(host, MasterTraitList.Earthborn) { }

        public override string GetEffectString(int effect_level)
        {
            return "Every " + GetCheckTime(effect_level) + " seconds an elemental or earthen enemy in the room is weakened and hit by an earthen shot";
        }

        /// <summary>
        /// Seconds between strikes at the current level.
        /// </summary>
        public float GetCheckTime()
        {
            return GetCheckTime(level);
        }

        /// <summary>
        /// 10 at level 1, two less a level, never under 2.
        /// </summary>
        public float GetCheckTime(int trait_level)
        {
            return Math.Max(2f, 12f - 2f * trait_level);
        }

        public override void Apply()
        {
            if (BaseApply())
            {
                uber_Misc.ApplyBuffSimple(host, new Trait_Earthborn_Buff(host));
            }
        }

        public override void Unapply()
        {
            if (BaseUnapply())
            {
                int index = host.buffs.FindIndex(b => b is Trait_Earthborn_Buff);
                if (index >= 0)
                {
                    host.RemoveBuff(index);
                }
            }
        }
    }
}
