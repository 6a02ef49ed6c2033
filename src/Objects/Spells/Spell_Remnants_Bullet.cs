/*
 * Defines a bullet with no behaviour of its own beyond damage: component 1 times the cast's damage
 * modifier, e.g. 4 × 1.25 = 5.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Remnants_Bullet : Bullet
    {
        public Spell_Remnants_Bullet(Spell spell_source, int unique_id_override, SpellCastData cast_data)
            : base(212, unique_id_override, spell_source, cast_data)
	    {

	    }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
        }
    }
}
