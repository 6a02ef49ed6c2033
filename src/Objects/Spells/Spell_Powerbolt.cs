/*
 * Defines a projectile spell that fires one Spell_Powerbolt_Bullet along the owner's rotation. It
 * overrides both cooldowns so each comes from its own component scaled by the owner's matching
 * value.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;

using Runers.Utilities;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	#region " ----- Spell PowerBolt -----"

	class Spell_Powerbolt : Spell
	{
		// constructors
		public Spell_Powerbolt(Updatable owner, bool setup, int unique_id_override)
			: base(134, owner, setup, unique_id_override)
		{
		}

		// setup
		public override void Setup()
		{
			base.Setup();

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
			s_fire_volume = 0.07f;
			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
			s_explode_volume = 0.1f;
			s_explode_cooldown = 1;

			particle_explosion = screen_source.RegisterPEMParticle("particles/xml/powerbolt_hit");
		}

		// shoot
		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs(true))
			{
				return 0;
			}

			Spell_Powerbolt_Bullet return_bullet = new Spell_Powerbolt_Bullet(this, owner.body.Rotation, -1, null);
			return_bullet.FinalizeSetup();
			bullets.Add(return_bullet);

			return GetCurrentGlobalCooldown();
		}

		// overwrites; time scales with lag
		public override float GetCurrentCooldown()
		{
			// Component 1 times the owner's cooldown, or times 1 when there is no owner. For
			// example, 0.5 and 0.8 give 0.4.
			return GetComponent(this, 1) * (this.owner == null ? 1.0f : this.owner.GetCurrentCooldown());
		}

		public override float GetCurrentGlobalCooldown()
		{
			// Uses the same scheme with component 2 and the owner's global cooldown, and Shoot
			// returns this value.
			return GetComponent(this, 2) * (this.owner == null ? 1.0f : this.owner.GetCurrentGlobalCooldown());
		}
	}

	#endregion
}
