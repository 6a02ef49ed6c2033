/*
 * Spell with id 397 that fires one chaos bolt along the owner's facing. Setup registers the fire
 * and explosion sounds and the trail and explosion particles for the bullet to use. Shoot checks
 * readiness and buffs, then creates, finalizes and stores one bullet.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using Runers.Objects.Enemies;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_ChaosBolt : Spell
    {
        public Spell_ChaoticOne_ChaosBolt(Updatable owner, bool setup, int unique_id_override)
            : base(397, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_bolt_fire");
            s_fire_volume = 0.15f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/chaos_bolt_explode");
            s_explode_volume = 0.25f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/chaos_bolt_trail");

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/chaos_bolt_explosion");
        }

        public override float Shoot()
        {
            // Returning 0 tells the caller nothing was cast.
            if (CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }
            else
            {
                // The owner's body rotation is the launch angle, and the cast data is null.
                Spell_ChaoticOne_ChaosBolt_Bullet bullet = new Spell_ChaoticOne_ChaosBolt_Bullet(this, owner.body.Rotation, -1, null);
                bullet.FinalizeSetup();

                bullets.Add(bullet);

                // On a successful cast the global cooldown is returned.
                return GetCurrentGlobalCooldown();
            }
        }
    }
}
