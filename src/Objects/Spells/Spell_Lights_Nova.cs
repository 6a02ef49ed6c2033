/*
 * Lights Nova registers its fire and explode sounds and its trail and explosion particles in
 * Setup. Each successful Shoot fires a ring of sixteen token bullets around the owner's facing and
 * returns the global cooldown. A failed readiness check returns 0 and fires nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Joints;
using UberLibrary;
using Runers.Objects.Spells;

namespace Runers.Objects.Spells
{	
	class Spell_Lights_Nova : Spell
	{
		public Spell_Lights_Nova(Updatable owner, bool setup, int unique_id_override) :
			base(110, owner, setup, unique_id_override) { }

		public override void Setup() 
		{
			base.Setup();
			s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/lights_bullet_shoot");
			s_fire_volume = 0.1f;
            s_fire_cooldown = 1;
			s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/lights_bullet_explode");
			s_explode_volume = 0.09f;
			s_explode_pitch = -0.5f;
			particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/lights_bullet");
			particle_explosion = screen_source.RegisterPEMParticle("particles/xml/lights_bullet_explosion");
		}

		public override float Shoot()
		{
			if (!CheckReadyAndApplybuffs())
				return 0f;

			// Bolt i is turned i*360/16 degrees from the owner's rotation, giving 22.5-degree
			// steps. For example, i = 4 gives 90 degrees and i = 15 gives 337.5 degrees, so the
			// ring closes without a duplicate at 360.
			for (int i = 0; i < 16; i++)
			{
				Spell_Lights_Nova_Bullet_Token bolt = new Spell_Lights_Nova_Bullet_Token(this, owner.body.Rotation + MathHelper.ToRadians(1 * i * 360 / 16f), -1, null);
				bolt.FinalizeSetup();
				bullets.Add(bolt);
			}
			return GetCurrentGlobalCooldown();
		}
	}
}
