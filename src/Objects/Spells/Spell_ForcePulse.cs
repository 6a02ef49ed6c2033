/*
 * A spell that fires one ForcePulse bullet in the direction the caster faces. Setup registers the
 * shoot and explode sounds and the trail particle. Shoot creates, finalizes and tracks the bullet.
 * Its cooldown is component 1 scaled by the owner's cooldown multiplier.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_ForcePulse:Spell
    {
        public Spell_ForcePulse(Updatable owner, bool setup,
            int unique_id_override) :base(181, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/force_pulse_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/force_pulse_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/force_pulse_trail");
        }

		public override float Shoot()
		{
            // When the readiness check fails, Shoot returns 0 and creates nothing.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            
            // Null cast data is passed; the bullet's constructor takes it from there.
            Spell_ForcePulse_Bullet bullet = new Spell_ForcePulse_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
		}

		public override float GetCurrentCooldown()
		{
			// With no owner the multiplier is 1; component 8 and an owner multiplier of 0.5 give
			// 4.
			return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
		}
	}
}
