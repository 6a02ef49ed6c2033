/*
 * Defines a burst body created at a given position in Category.Cat3 that triggers the spell's
 * second trail particle when it is made. Its size and its damage are components 1 and 0 of the
 * spell, both scaled by the cast's base_damage_modifier.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;

using Runers.Utilities;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	class Spell_Lights_Nova_Bullet : Bullet
	{
		public Spell_Lights_Nova_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
			: base((ushort)63, (int)unique_id_override, source, cast_data)
		{
			CreateStandardBodyExt(Category.Cat3, position);

			screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
		}

		public override float GetCurrentBulletSize()
		{
			return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
		}

		public override float GetCurrentBulletDamage()
		{
			return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
		}
	}
}
