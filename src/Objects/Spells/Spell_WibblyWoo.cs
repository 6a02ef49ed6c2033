/*
 * Spell 82 registers its shooting and explosion sounds and its trail and explosion particles. On
 * each successful cast it fires one bullet along the owner's facing.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_WibblyWoo : Spell
    {
        public Spell_WibblyWoo(Updatable owner, bool setup, int unique_id_override)
            : base(82, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wibbly_woo_shoot");
            s_fire_volume = 0.1f;
            s_fire_pitch = 1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wibbly_woo_explode");
            s_explode_volume = 0.1f;
            s_explode_pitch = 1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/wibbly_woo_trail");

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/wibbly_woo_explosion");
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0, so no bullet is made and the caller gets no
            // global cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;
            Spell_WibblyWoo_Bullet bullet = new Spell_WibblyWoo_Bullet(this, owner.body.Rotation, -1, null);

            bullet.FinalizeSetup();

            // The bullet is kept in the spell's bullets list after FinalizeSetup, and the caster
            // is given the spell's global cooldown.
            bullets.Add(bullet);
            return this.GetCurrentGlobalCooldown();
        }
    }
}
