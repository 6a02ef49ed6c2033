/*
 * Defines two spells. Spell_Supernova strikes at once: it builds one Spell_Supernova_Bullet only
 * to carry damage, then walks every object in the current room of the type picked from the
 * shooter's category. For each target within range it sets the carrier's damage and direction by
 * distance from the caster and calls OnHit, then plays the explosion once. Spell_Rebound is an
 * ordinary projectile spell that fires one Spell_Rebound_Bullet.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;

using ProjectMercury.Emitters;

using Runers.Utilities;

using UberLibrary;

using Runers.ScreenSystem;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
	#region " ----- Spell Supernova -----"

	class Spell_Supernova : Spell
	{
		// constructors
		public Spell_Supernova(Updatable owner, bool setup, int unique_id_override)
			: base(139, owner, setup, unique_id_override)
		{
		}

		// setup
		public override void Setup()
		{
			base.Setup();

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/supernova_explode");
			s_fire_volume = 0.1f;

			particle_explosion = screen_source.RegisterPEMParticle("particles/xml/supernova", ParticleDepth.UnderObjects);
		}

		// shoot
		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs(true))
			{
				return 0;
			}

			// FIRST, do direct hits
			Spell_Supernova_Bullet return_bullet = new Spell_Supernova_Bullet(this, -1, null);
			// The bullet is never added to bullets; it only carries damage and direction into
			// OnHit.
			return_bullet.FinalizeSetup();

			// The finalized damage is saved here because the loop overwrites return_bullet.damage
			// for each target.
			float set_damage = return_bullet.damage;

			// far_range is the radius of full damage, and near_range is the outer edge of the
			// falloff, where damage reaches zero.
			float far_range = GetComponent(this, 0);
			float near_range = GetComponent(this, 1);

			// get all objects of applicable type, based on shooter category
			UpdatableType set_type = shooter_category == Category.Cat2 ? UpdatableType.Destructible : UpdatableType.Player;
			// set_type is Destructible for a Cat2 shooter and Player otherwise, and only that one
			// type is gathered.
			List<Updatable> all_objects = screen_source.current_room.GetAllObjects(new UpdatableType[1] { set_type });

			float decay = 0;
			foreach (Updatable iter in all_objects)
			{
				// distance from the caster
				decay = Vector2.Distance(owner.body.Position, iter.body.Position);

				// if less than far_range, do FULL damage
				if (decay < far_range)
				{
					return_bullet.damage = set_damage;
				}
				// else, do damage with linear decay up to near_range
				else if (decay < near_range)
				{
					// The falloff is linear. For example, with far_range 2, near_range 6 and a
					// distance of 4, the factor is 1 - 2/4 = 0.5.
					return_bullet.damage = set_damage * (1 - (decay - far_range) / (near_range - far_range));
				}
				// else, no damage
				else
				{
					// Targets at or beyond near_range are skipped and get no OnHit call.
					continue;
				}

				// Each OnHit sees the direction from the caster to that target.
				return_bullet.direction = uber_Misc.GetVectorToVector(owner.body.Position, iter.body.Position);

				iter.OnHit(return_bullet);
			}

			// then, do visuals
			screen_source.TriggerPEMParticle(particle_explosion, owner.MyPositionInPixels);
			// Effects play once at the caster after all targets are handled, whether or not
			// anything was hit.
			screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

			return GetCurrentGlobalCooldown();
		}
	}

	#endregion

	#region " ----- Spell Rebound -----"

	class Spell_Rebound : Spell
	{
		// constructors
		public Spell_Rebound(Updatable owner, bool setup, int unique_id_override)
			: base(224, owner, setup, unique_id_override)
		{
		}

		// setup
		public override void Setup()
		{
			base.Setup();

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/rebound_shoot");
			s_fire_volume = 0.1f;

			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/rebound_hit");
			s_explode_volume = 0.1f;

			particle_trail = screen_source.RegisterPEMParticle("particles/xml/rebound_shoot");
			particle_explosion = screen_source.RegisterPEMParticle("particles/xml/rebound_explode");
		}

		// shoot
		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs(true))
			{
				return 0;
			}

			// FIRST, do direct hits
			Spell_Rebound_Bullet return_bullet = new Spell_Rebound_Bullet(this, owner.body.Rotation, -1, null);
			// The bullet is finalized before it joins the spell's bullet list, and the cast then
			// returns the global cooldown.
			return_bullet.FinalizeSetup();
			bullets.Add(return_bullet);

			return GetCurrentGlobalCooldown();
		}
	}

	#endregion
}
