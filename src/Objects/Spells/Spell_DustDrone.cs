/*
 * Defines a spell that fires one drone bullet along the owner's facing on each successful cast.
 * Setup registers the fire and hit sounds and the trail and explosion particle handles held on the
 * spell. Shoot returns the global cooldown when a bullet went out and 0 otherwise.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_DustDrone : Spell
    {
        public Spell_DustDrone(Updatable owner, bool setup, int unique_id_override)
            : base(322, owner, setup, unique_id_override)
	    {

	    }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dust_drone_shoot");
            s_fire_volume = 0.13f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dust_drone_hit");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/dust_drone_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/dust_drone_explode");
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0, which lets the caller tell a cast that went off
            // from one that did not.
            if (CheckReadyAndApplybuffs(true))
            {
                Spell_DustDrone_Bullet bullet = new Spell_DustDrone_Bullet(this, owner.body.Rotation, -1, null);
                // The bullet is finalized before it joins the spell's bullets list.
                bullet.FinalizeSetup();
                bullets.Add(bullet);
                return GetCurrentGlobalCooldown();
            }
            return 0;
        }
    }
}
