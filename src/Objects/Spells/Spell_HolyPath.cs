/*
 * A spell that fires one HolyPath bullet in the direction the caster faces. Setup registers the
 * sounds and three particles, including a puddle particle drawn under objects. Shoot creates,
 * finalizes and tracks the bullet. Its cooldown is component 2 times the owner's cooldown
 * multiplier.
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
    class Spell_HolyPath:Spell
    {
        public Spell_HolyPath(Updatable owner, bool setup,
            int unique_id_override) :base(132, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            // The handles set here are the ones the bullet reads through its spell source.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/icebolt_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/holypath");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/holypath_explode");
            // Drawn under objects, unlike the trail and explosion particles.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/holypath_placer", ScreenSystem.ParticleDepth.UnderObjects);
        }

		public override float Shoot()
		{
            // When the readiness check fails, Shoot returns 0 and no bullet is made.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            
            Spell_HolyPath_Bullet bullet = new Spell_HolyPath_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
		}

		public override float GetCurrentCooldown()
		{
			// With no owner the multiplier is 1; component 6 and an owner multiplier of 0.5 give
			// 3.
			return GetComponent(this, 2) * (owner == null ? 1 : owner.GetCurrentCooldown());
		}
	}
}
