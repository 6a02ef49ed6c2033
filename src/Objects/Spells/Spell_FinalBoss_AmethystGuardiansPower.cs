/*
 * Builds spell 469, the attack cast by the amethyst guardian summon. Setup borrows the boss's
 * collision categories and registers sounds and particles, and each ready Shoot spawns one bullet
 * along the guardian's facing.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
	class Spell_FinalBoss_AmethystGuardiansPower : Spell
	{
		public Spell_FinalBoss_AmethystGuardiansPower(Updatable owner, bool setup, int unique_id_override) :
			base(469, owner, setup, unique_id_override) { }

		public override void Setup()
		{
			base.Setup();

			// Requires the owner to be a Summon_FinalBoss_AmethystGuardian; any other owner makes
			// the as-cast null, and the member access then throws. Its shots take the boss's
			// collision categories, not the guardian's.
			shooter_category = (owner as Summon_FinalBoss_AmethystGuardian).owner.body.CollisionCategories;

			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/amethyst_guardian_shoot");
			s_fire_volume = 0.06f;

			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/amethyst_guardian_explode");
			s_explode_volume = 0.09f;

			particle_trail = screen_source.RegisterPEMParticle("particles/xml/amethyst_guardian_power_trail");
			particle_explosion = screen_source.RegisterPEMParticle("particles/xml/amethyst_guardian_power_explode");
		}

		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs(true)) return 0f;

			// No origin is passed, so the bullet places itself; the direction comes from the
			// guardian's body rotation.
			Spell_FinalBoss_AmethystGuardiansPower_Bullet bullet = new Spell_FinalBoss_AmethystGuardiansPower_Bullet(this, owner.body.Rotation, -1, null);
			bullet.FinalizeSetup();
			bullets.Add(bullet);

			return GetCurrentGlobalCooldown();
		}
	}
}
