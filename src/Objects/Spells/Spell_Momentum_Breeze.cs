/*
 * Defines a projectile spell. Setup registers the shoot sound, registers the same sample again as
 * the explode sound, and adds trail, split-trail and explosion particles. Shoot fires one
 * Spell_Momentum_Breeze_Bullet along the owner's rotation and returns the global cooldown, or 0
 * when the spell is not ready.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

using Runers.Utilities;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	#region " ----- Spell Momentum Breeze -----"

	class Spell_Momentum_Breeze : Spell
	{
		// constructors
		public Spell_Momentum_Breeze(Updatable owner, bool setup, int unique_id_override)
			: base(68, owner, setup, unique_id_override)
		{
		}

		// setup
		public override void Setup()
		{
			base.Setup();

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
			s_fire_volume = 0.1f;
			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
			s_explode_volume = 0.1f;
			// The explode sound differs from the shoot sound only by this -0.5 pitch, since both
			// use the same sample at volume 0.1.
			s_explode_pitch = -0.5f;

			particle_trail = screen_source.RegisterPEMParticle("particles/xml/momentum_breeze_trail");
			particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/momentum_breeze_splittrail");
			particle_explosion = screen_source.RegisterPEMParticle("particles/xml/momentum_breeze_explosion");
		}

		// shoot
		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs(true))
			{
				return 0;
			}

			Spell_Momentum_Breeze_Bullet return_bullet = new Spell_Momentum_Breeze_Bullet(this, owner.body.Rotation, -1, null);
			return_bullet.FinalizeSetup();
			bullets.Add(return_bullet);

			return GetCurrentGlobalCooldown();
		}
	}

	#endregion
}
