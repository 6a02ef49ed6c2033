/*
 * Bullet state holding an implosion's bonus damage percentage.
 */
using Runers.Utilities;

namespace Runers.Objects.Buffs
{
    class Spell_Implosion_State : BulletState
    {
        public float percent_bonus_damage;
        public Spell_Implosion_State() { unique_object_id = 4; }
    }
} 
