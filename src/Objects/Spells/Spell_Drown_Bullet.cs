/*
 * A bullet that puts a drown buff on what it hits. It builds a Cat3 body at the firing position,
 * aims it and plays the spell's fire sound at creation.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_Drown_Bullet:Bullet
    {
		public Spell_Drown_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(85, unique_id_override, source, cast_data)
		{
            // The buff's source is this bullet, set before the body exists.
            applies_on_hit.Add(new Runers.Objects.Buffs.Spell_Drown_Buff(this));

			CreateStandardBody(Category.Cat3);
			SetBodyPosition();
			SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

			// The push is applied when the caller runs FinalizeSetup.
			apply_force_when_finalized = true;
		}
	}
}
