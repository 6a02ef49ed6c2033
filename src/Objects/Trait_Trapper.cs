/*
 * Trait that costs the player 10 percent of base damage and lets them slow enemies, with
 * Apply(Enemy) giving the target a slow buff.
 */
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Trait_Trapper : Trait
    {
        public Trait_Trapper(Updatable host) : base(host, Enums.MasterTraitList.Trapper) { }

        /// <summary>
        /// description of effect
        /// </summary>
        /// <returns>effect description</returns>
        public override string GetEffectString(int effect_level)
        {
            // Example: at level 3 the description shows 15.
            return string.Format(GameText.TraitLibraryTrapperDescription, CalcSlowAmount(effect_level)*100);
        }

        public override void Apply()
        {
            if (BaseApply())
            {
                (host as Player).base_damage_output *= .9f;
            }
        }

        /// <summary>
        /// Dividing by .9 reverses Apply's multiply, e.g. 100 → 90 → 100.
        /// </summary>
        public override void Unapply()
        {
            if (BaseUnapply())
            {
                (host as Player).base_damage_output /= .9f;
            }
        }

        public float CalcSlowAmount(int level)
        {
            // Linear, 5 percent per level: level 3 gives 0.15.
            return .05f * level;
        }

        public void Apply(Enemy target)
        {
            Trait_Trapper_Buff buff = new Trait_Trapper_Buff(host as Player);
            // Uses the trait's own level, not an effect_level argument: level 3 gives a move_speed
            // of 0.85.
            buff.buff_data.move_speed = 1f - CalcSlowAmount(level);
            UberLibrary.uber_Misc.ApplyBuffSimple(target, buff);
            buff.source_string = GameText.StringPlayers + " " +runers_trait.title;
        }
    }
}
