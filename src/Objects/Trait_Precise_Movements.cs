/*
 * Applies a move-speed buff to the host whenever a critical strike occurs, scaling the increase
 * with the trait level. The Apply and Unapply overrides do nothing.
 */
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects
{
    class Trait_Precise_Movements : Trait
    {
        
        public Trait_Precise_Movements(Updatable host) : base(host, Utilities.Enums.MasterTraitList.PreciseMovements) { }

        public override string GetEffectString(int effect_level)
        {
            // The description states 10 percent per level, so level 3 reads as 30 percent.
            return "Critical Strikes increase your move speed by " + (effect_level * 10) + "% for 5 seconds.";
        }

        public override void Apply()
        {
        }

        /// <summary>
        /// Non-critical hits return immediately.
        /// </summary>
        public void Apply(bool crit)
        {
            if (!crit){
                return;
            }
            Buffs.Trait_Precise_Movements_Buff temp = new Buffs.Trait_Precise_Movements_Buff(host as Player);
            // DeepCopy runs before editing, so the speed increase changes this buff's own data and
            // not the object it was read from.
            temp.buff_data = temp.buff_data.DeepCopy();
            // Adds 0.1 per level above 1, so level 3 adds 0.2 to the base move speed.
            temp.buff_data.move_speed +=  0.1f * (level - 1) ;
            uber_Misc.ApplyBuffSimple(host, temp);
            temp.source_string = "Player's " + runers_trait.title;
        }

        public override void Unapply()
        {
        }
    }
}
