/*
 * A spell that fires one Drown bullet in the direction the caster faces. Setup registers the shoot
 * and explode sounds and the trail and explosion particles that the bullet reads from this spell.
 * Shoot creates and finalizes the bullet and keeps it in the bullets list.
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
    class Spell_Drown:Spell
    {
        public Spell_Drown(Updatable owner, bool setup,
            int unique_id_override) :base(135, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            // The base setup comes first; the handles below are set afterwards.
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/drown_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/drown_explode");
            s_explode_volume = 0.1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/drown_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/drown_trail");
        }

		public override float Shoot()
		{
            // When the readiness check fails, Shoot returns 0 and no bullet is made.
            if(!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
                        
            // The bullet plays the fire sound itself in its constructor, so Shoot does not.
            Spell_Drown_Bullet bu = new Spell_Drown_Bullet(this, owner.body.Rotation, -1, null);
			bu.FinalizeSetup();

			// The bullet is tracked in this spell's list after it is finalized.
			bullets.Add(bu);

            return GetCurrentGlobalCooldown();
		}
	}
}
