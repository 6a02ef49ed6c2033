/*
 * Fires the kinetic bolt trident spell, bound to base spell data 365. Setup registers the fire and
 * explode sounds and the trail and explosion particles. Shoot, once the readiness check passes,
 * spawns a single bullet aimed along the owner's body rotation, adds it to the spell's bullet list
 * and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Objects.Buffs;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_KineticBoltTrident : Spell
    {
        public Spell_SpeedBoss1_KineticBoltTrident(Updatable owner, bool setup, int unique_id_override)
            : base(365, owner, setup, unique_id_override)
        {
            //Call the load instructions if we are requested to setup the spell completely.
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt_explode");
        }

        public override float Shoot()
        {

            // When the check fails, 0 is returned and no bullet is made.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_SpeedBoss1_KineticBoltTrident_Bullet bullet1 =
                new Spell_SpeedBoss1_KineticBoltTrident_Bullet(this, this.owner.body.Rotation, -1, null);
            // Setup is finalized before the bullet joins the bullets list.
            bullet1.FinalizeSetup();
            this.bullets.Add(bullet1);
            
            return GetCurrentGlobalCooldown();
        }
    }
}
