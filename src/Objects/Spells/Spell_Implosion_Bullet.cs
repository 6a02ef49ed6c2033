/*
 * A bullet whose constructor only passes its data to the base class; it adds no body, aim or sound
 * of its own. Its damage is scaled from the spell's data.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Implosion_Bullet:Bullet
    {
		public Spell_Implosion_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(73, unique_id_override, source, cast_data)
		{

		}
        
		public override float GetCurrentBulletDamage()
		{
			// Component 0 times the cast's damage modifier; 10 and 2 give 20.
			return GetComponent(spell_source, 0)*spell_cast_data.base_damage_modifier;
		}
	}
}
