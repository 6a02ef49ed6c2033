/*
 * Spell 464: each ready cast drops a vacuum buff placer at the mouse position in meters and adds
 * it to the screen's object list, not to the spell's bullets list, then returns the global
 * cooldown.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.Objects.Spells;

namespace Runers.Objects.Spells
{
	class Spell_FinalBoss_Vacuum : Spell
	{
		public Spell_FinalBoss_Vacuum(Updatable owner, bool setup, int unique_id_override) : 
			base(464, owner, setup, unique_id_override) { }

		public override void Setup()
		{
			base.Setup();
			
			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/vacuum_shoot");
			s_fire_volume = 0.1f;
			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
			s_explode_volume = 0.1f;

			particle_trail = screen_source.RegisterPEMParticle("particles/xml/vacuum_shoot");
		}

		public override float Shoot()
		{
			// Make sure we are able to shoot
			if (!CheckReadyAndApplybuffs(true))
				return 0.0f;

			// The placer sits at the mouse point instead of at the caster.
			Spell_FinalBoss_Vacuum_Buff_Placer buffPlacer =
				new Spell_FinalBoss_Vacuum_Buff_Placer(this, GetMousePositionMeters(), -1, null);
			buffPlacer.FinalizeSetup();

			screen_source.objects.Add(buffPlacer);

			return GetCurrentGlobalCooldown();
		}
	}
}
