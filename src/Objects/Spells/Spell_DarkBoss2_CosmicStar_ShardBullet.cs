/*
 * Spawns one cosmic star shard from bullet table entry 364 at a caller-supplied origin and
 * heading, rather than at the caster's position, then plays the source spell's fire sound and
 * attaches an illuminated light. Damage is read from the source spell.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
	class Spell_DarkBoss2_CosmicStar_ShardBullet : Bullet
	{
		public Spell_DarkBoss2_CosmicStar_ShardBullet(Spell spell_source, float direction_radians, Vector2 origin, int unique_id_override, SpellCastData cast_data) :
			base(364, unique_id_override, spell_source, cast_data)
		{
			CreateStandardBody(Category.Cat3);

			body.Position = origin;
			SetDirectionRotationStandard(direction_radians);
			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

			// Defers applying the launch force until the bullet is finalized, after its position
			// and rotation have been set.
			apply_force_when_finalized = true;

			LoadLight(screen_source, screen_source.mLightTexture, 10.0f, Color.GhostWhite, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true);
		}

		public override float GetCurrentBulletDamage()
		{
			// Damage is the source spell's component 0 value scaled by the cast data's damage
			// modifier.
			return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
		}
	}
}
