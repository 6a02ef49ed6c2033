/*
 * A BulletState whose constructor only sets unique_object_id to 0.
 */
namespace Runers.Objects.Buffs {
   internal class Spell_Deific_Assassin_State : Objects.BulletState {
      public Spell_Deific_Assassin_State () {
         unique_object_id = 0;
      }
   }
}
