/*
 * Fires a single droplet projectile along the direction the owner's body is facing. Setup
 * registers the fire and explode sounds and the trail and explosion particles that the bullet
 * reads from its spell.
 */
using Microsoft.Xna.Framework;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Droplet : Spell
    {
        public Spell_GlobuleBoss_Droplet(Updatable owner, bool setup, int unique_id_override) :
            base(356, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_fire_volume = 0.1f;
            // The explode sound reuses the shoot clip with a negative pitch value, so the two
            // sounds differ.
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_explode_volume = 0.1f;
            s_explode_pitch = -0.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/droplet_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/droplet_explode");
        }

        /// <summary>
        /// Returns 0 when the spell is not ready. Otherwise it returns the global cooldown that the
        /// caller waits before the next shot.
        /// </summary>
        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true) == false)
                return 0;
            
            // The bullet is aimed from owner.body.Rotation and is only added to bullets after
            // FinalizeSetup completes.
            Spell_GlobuleBoss_Droplet_Bullet ggb = new Spell_GlobuleBoss_Droplet_Bullet(this, owner.body.Rotation, -1, null);
            ggb.FinalizeSetup();
            bullets.Add(ggb);

            return GetCurrentGlobalCooldown();
        }
    }
}
