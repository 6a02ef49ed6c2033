/*
 * Defines a projectile that roams around its caster. Whenever its path is empty, it queues one
 * random point within radius 4 of the owner's current position, so its targets follow the owner as
 * they move. It dies once the owner or the owner's body is gone.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;

using ProjectMercury;

using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	class Spell_MysticDevil_Bullet : Bullet
	{
		private float radius = 4.0f;

		public Spell_MysticDevil_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
			: base(130, unique_id_override, spell_source, cast_data)
		{
			CreateStandardBody(Category.Cat3);
			SetBodyPosition();
			SetDirectionRotationStandard(direction_radians);

			screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

			apply_force_when_finalized = true;
		}

		public override float GetCurrentBulletDuration()
		{
			// Component 2 scales the spell's bullet duration. For example, 0.5 and 6 give 3.
			return GetComponent(spell_source, 2) * spell_source.GetCurrentBulletDuration();
		}

		public override void Update(RunersTime time)
		{
			base.Update(time);

			// die if owner is dead
			if (spell_source.owner == null || spell_source.owner.body == null)
			{
				Die(true);
			}

			if (!remove_me)
			{
				if (path_points.Count == 0)
				{
					// The point is taken around the owner's position at this moment, not where the
					// bullet was fired.
					Vector2 random_point = uber_Misc.RandomPointInCircle(spell_source.owner.body.Position, radius);
					AddPathPoint(random_point.X, random_point.Y, 1.0f);
				}
			}
		}
	}
}
