/*
 * Bullet built with id 170 whose damage is spell component 0 times the cast's base damage
 * modifier, for example 40 × 1.5 = 60.
 */
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_CombustionZone_Bullet : Bullet
    {
        public Spell_CombustionZone_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(170, unique_id_override, spell_source, cast_data)
        {

        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }
    }
}
