/*
 * Defines a plain projectile spell. Setup registers its shoot and explode sounds and its trail and
 * explosion particles on the screen. Shoot fires one Spell_Knife_Bullet along the owner's rotation
 * and returns the global cooldown, or 0 when the readiness check fails.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;

using ProjectMercury;

using Runers.Utilities;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	#region " ----- Spell Knife -----"

	class Spell_Knife : Spell
	{
		// constructors
		public Spell_Knife(Updatable owner, bool setup, int unique_id_override)
			: base(305, owner, setup, unique_id_override)
		{
		}

		// setup
		public override void Setup()
		{
			base.Setup();

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/knife_shoot");
			s_fire_volume = 0.1f;
			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/knife_explode");
			s_explode_volume = 0.18f;

			particle_trail = screen_source.RegisterPEMParticle("particles/xml/knife_trail");
			particle_explosion = screen_source.RegisterPEMParticle("particles/xml/knife_explode");
		}

		// shoot
		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs(true))
			{
				return 0;
			}

			Spell_Knife_Bullet return_bullet = new Spell_Knife_Bullet(this, owner.body.Rotation, -1, null);
			// The bullet is finalized before it joins the spell's bullet list.
			return_bullet.FinalizeSetup();
			bullets.Add(return_bullet);

			return GetCurrentGlobalCooldown();
		}
	}

	#endregion
}
