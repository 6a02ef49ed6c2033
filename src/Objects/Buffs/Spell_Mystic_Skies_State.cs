/*
 * A bullet state that only tags itself with unique object id 3.
 */
namespace Runers.Objects.Buffs
{
    class Spell_Mystic_Skies_State : BulletState
    {
        public Spell_Mystic_Skies_State() { unique_object_id = 3; }
    }
}
