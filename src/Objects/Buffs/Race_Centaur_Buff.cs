/*
 * Player racial buff whose power sets three multipliers: damage taken, bullet density and move
 * speed. HealthLossReaction subtracts lost health from power, recomputes the multipliers, the
 * counter and the descriptions. TotalRecalculateCustom reruns it with zero loss, and power below
 * zero ends permanence.
 */
using Microsoft.Xna.Framework;

namespace Runers.Objects.Buffs {
   class Race_Centaur_Buff : Buff {
      public float power;
      public Race_Centaur_Buff (Updatable source, float starting_power) : base() {
         buff_data = MasterSpellObject.master_buff_list[221].DeepCopy ();
         source_type = Utilities.UpdatableType.Player;
         this.source = source;
         this.source_string = "Player's " + ((Player)source).player_race.benefit_title;
         power = starting_power;
      }
      public override void TotalRecalculateCustom () {
         HealthLossReaction (this, 0f, Hittable.RemoveHealthType.Self);
      }
      public static void HealthLossReaction (Buff b, float amount, Hittable.RemoveHealthType type) {
         var buff = b as Race_Centaur_Buff;
         buff.power -= amount;
         // Example: power 150 gives damage_input 1 - 0.5 = 0.5, bullet_density 1 + 2 = 3 and
         // move_speed 1 + 0.375 = 1.375.
         buff.damage_input = 1f - buff.power / 300.0f;
         buff.bullet_density = 1f + buff.power / 75.0f;
         buff.move_speed = 1f + buff.power / 400.0f;
         buff.counter = (int)buff.power;
         buff.buff_data.update_descriptions (buff);
         if ( buff.power < 0 ) buff.permanent = false;
      }
   }
}
