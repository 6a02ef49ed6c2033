/*
 * A shadow spell that fires one Agony bullet along the owner's current body rotation. Setup
 * registers the shoot and explode sounds and the explosion and trail particles for the bullet to
 * use. Shoot returns 0 when CheckReadyAndApplybuffs fails. Otherwise it finalizes the bullet, adds
 * it to bullets and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Shadow_Wraith_Agony : Spell
    {
        public Spell_Shadow_Wraith_Agony(Updatable owner, bool setup, int unique_id_override):
			base(395, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_shoot");
            this.s_fire_volume = 0.1f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/agony_explode");
            this.s_explode_volume = 0.1f;
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/agony_explode");
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/agony_trail");
        }
        public override float Shoot()
        {
            if (!this.CheckReadyAndApplybuffs(true))
                return 0;

            Spell_Shadow_Wraith_Agony_Bullet agony = new Spell_Shadow_Wraith_Agony_Bullet(this, owner.body.Rotation, -1, null);
            agony.FinalizeSetup();
            this.bullets.Add(agony);
            return this.GetCurrentGlobalCooldown();
        }
    }
}
