/*
 * A bullet that puts an agony buff on what it hits and lives for a scaled time. The constructor
 * builds a Cat3 body, places and aims it, and plays the spell's fire sound. The launch force is
 * applied when FinalizeSetup runs.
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
    class Spell_Agony_Bullet:Bullet
    {
		public Spell_Agony_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(199, unique_id_override, source, cast_data)
		{
            // The buff is created with this bullet as its source, before any hit.
            applies_on_hit.Add(new Runers.Objects.Buffs.Spell_Agony_Buff(this));

			CreateStandardBody(Category.Cat3);
			SetBodyPosition();
			SetDirectionRotationStandard(direction_radians);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

			// Defers the push until the caller runs FinalizeSetup.
			apply_force_when_finalized = true;
		}
        
		public override float GetCurrentBulletDuration()
		{
			// Lifetime is component 0 times the spell's own bullet duration; 0.5 and 4 give 2.
			return GetComponent(spell_source, 0) * spell_source.GetCurrentBulletDuration();
		}
	}
}
