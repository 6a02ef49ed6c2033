/*
 * Bullet 373 fired by the guardian's spell. It skips collisions with its own caster and with Cat9
 * bodies, and takes its damage and size from the source spell's components.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
	class Spell_FinalBoss_AmethystGuardiansPower_Bullet : Bullet
	{
		public Spell_FinalBoss_AmethystGuardiansPower_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data) :
			base(373, unique_id_override, spell_source, cast_data)
		{
			CreateStandardBody(Category.Cat3);
			// Unlike the shard bullet, this one positions itself from its source instead of taking
			// an origin argument.
			SetBodyPosition();
			SetDirectionRotationStandard(direction_radians);
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

			apply_force_when_finalized = true;
		}

		public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
		{
			// Returning false makes Farseer ignore the contact. Because guardians use Cat9, these
			// shots pass through every guardian as well as their own caster.
			if (b.Body.UserData == spell_source.owner || FixtureInCategories(b, Category.Cat9))
				return false;

			return base.CollisionEvent(a, b, c);
		}

		public override float GetCurrentBulletDamage()
		{
			return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
		}

		public override float GetCurrentBulletSize()
		{
			// Size is the source spell's component 1 value times the cast data's bullet_size.
			return GetComponent(spell_source, 1) * spell_cast_data.bullet_size;
		}
	}
}
