/*
 * Bullet state carrying dark and fire rune levels, with its unique object id fixed at 1.
 */
namespace Runers.Objects.Buffs
{
    internal class Spell_Slow_Burn_State : BulletState
    {
        public int dark_rune_level;
        public int fire_rune_level;

        public Spell_Slow_Burn_State()
        {
            unique_object_id = 1;
        }
    }
}
