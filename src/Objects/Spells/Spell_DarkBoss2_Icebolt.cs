/*
 * Builds boss spell 450, which registers its shoot and explode sounds and its trail, explosion and
 * puddle particles in Setup, and fires one Spell_DarkBoss2_Icebolt_Bullet per successful cast.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
	class Spell_DarkBoss2_Icebolt : Spell
	{
		public Spell_DarkBoss2_Icebolt(Updatable owner, bool setup, int unique_id_override) :
			base(450, owner, setup, unique_id_override) { }

		public override void Setup()
		{
			base.Setup();

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/icebolt_shoot");
			s_fire_volume = 0.4f;
			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/icebolt_explode");
			s_explode_volume = 0.4f;

			particle_trail = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/icebolt");
			particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/icebolt_explode");
			// The puddle particle is drawn at UnderObjects depth so it renders beneath characters.
			particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemies/darkboss2/icebolt_slow_placer", ParticleDepth.UnderObjects);
		}

		/// <summary>
		/// Fires from the owner's body position and rotation when both exist, but always returns
		/// -1.0 and discards the cooldown the overload returns.
		/// </summary>
		public override float Shoot()
		{
			if (owner != null && owner.body != null)
				Shoot(owner.body.Position, owner.body.Rotation);

			return -1.0f;
		}

		/// <summary>
		/// This overload lets callers fire from any origin and heading; it returns 0 when the spell
		/// is not ready, otherwise the global cooldown.
		/// </summary>
		public float Shoot(Vector2 origin, float rotation)
		{
			if (!CheckReadyAndApplybuffs(true))
				return 0.0f;

			Spell_DarkBoss2_Icebolt_Bullet bullet = new Spell_DarkBoss2_Icebolt_Bullet(this, origin, rotation, -1, null);
			// The bullet is finalized before it is added to the spell's bullets list.
			bullet.FinalizeSetup();

			bullets.Add(bullet);

			return GetCurrentGlobalCooldown();
		}
	}
}
