/*
 * A spell that fires a single CowardsCast bullet in the direction the caster faces. Setup
 * registers the shoot and explode sounds and the trail and explosion particles, which the bullet
 * reads from this spell. Shoot creates and finalizes the bullet, adds it to the bullets list,
 * plays the shoot sound at the caster and returns the global cooldown.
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
    class Spell_CowardsCast:Spell
    {
        public Spell_CowardsCast(Updatable owner, bool setup,
            int unique_id_override) :base(314, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            // The base setup runs first, before the sound and particle handles are set.
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/cowards_cast_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/cowards_cast_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/cowards_cast_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/cowards_cast_explode");
        }

		public override float Shoot()
		{
            // When the readiness check fails, Shoot returns 0 and creates nothing.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            
            // Passing null cast data to the bullet constructor.
            Spell_CowardsCast_Bullet bu = new Spell_CowardsCast_Bullet(this, owner.body.Rotation, -1, null);
            bu.FinalizeSetup();
            bullets.Add(bu);

            // The shoot sound plays at the caster's position, not at the bullet's.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
		}
	}
}
