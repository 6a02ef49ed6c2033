/*
 * A damaging bullet with a Cat3 body, aimed along the given direction. It plays the spell's fire
 * sound on creation and applies its launch force once finalized.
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
    class Spell_BusterBang_Bullet:Bullet
    {
		public Spell_BusterBang_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(154, unique_id_override, source, cast_data)
		{
			CreateStandardBody(Category.Cat3);
			SetBodyPosition();
			SetDirectionRotationStandard(direction_radians);
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

			// The push waits until the caller runs FinalizeSetup.
			apply_force_when_finalized = true;
		}
        
		public override float GetCurrentBulletDamage()
		{
			// Component 0 times the cast's damage modifier; 20 and 1.25 give 25.
			return GetComponent(spell_source, 0)*spell_cast_data.base_damage_modifier;
		}
	}
}
