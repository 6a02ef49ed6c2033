/*
 * Defines a spell that fires two Spell_ParticleSpray_Bullet projectiles per cast, both built with
 * the owner's current rotation. Setup registers its sounds and particles and adds a
 * Spell_ParticleSpray_Buff to applies_on_caster.
 */
using Microsoft.Xna.Framework;

using FarseerPhysics;
using FarseerPhysics.Dynamics;

using Runers.Utilities;
using Runers.Objects.Buffs;

using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
	#region " ----- Spell Particle Spray -----"

	class Spell_ParticleSpray : Spell
	{
		#region " ----- Constructors -----"

		public Spell_ParticleSpray(Updatable owner, bool setup, int unique_id_override)
			: base(166, owner, setup, unique_id_override)
		{
		}

		#endregion

		#region " ----- Setup -----"

		public override void Setup()
		{
			base.Setup();

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/particle_spray_shoot");
			s_fire_volume = 0.07f;
			s_fire_pitch = -1.0f;

			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/particle_spray_explode");
			s_explode_volume = 0.1f;
			s_explode_pitch = -0.5f;

			particle_trail = screen_source.RegisterPEMParticle("particles/xml/particle_spray_trail");
			particle_explosion = screen_source.RegisterPEMParticle("particles/xml/particle_spray_explosion");

			// BuffsNotSetup keeps a repeated Setup call from adding the caster buff a second time.
			if (BuffsNotSetup())
			{
				applies_on_caster.Add(new Spell_ParticleSpray_Buff(this));
			}
		}

		#endregion

		#region " ----- Shoot -----"

		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs(true))
			{
				return 0;
			}

			// Both bullets get the same arguments and are each finalized before they join the
			// bullet list.
			Spell_ParticleSpray_Bullet return_bullet1 = new Spell_ParticleSpray_Bullet(this, owner.body.Rotation, -1, null);
			return_bullet1.FinalizeSetup();
			bullets.Add(return_bullet1);

			Spell_ParticleSpray_Bullet return_bullet2 = new Spell_ParticleSpray_Bullet(this, owner.body.Rotation, -1, null);
			return_bullet2.FinalizeSetup();
			bullets.Add(return_bullet2);

			// One global cooldown covers the whole two-bullet cast.
			return GetCurrentGlobalCooldown();
		}

		#endregion
	}

	#endregion
}
