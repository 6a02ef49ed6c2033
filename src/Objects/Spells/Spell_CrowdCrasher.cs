/*
 * Fires one bullet along the owner's rotation. Setup registers the fire and explosion sounds plus
 * the trail and explosion particles. Shoot returns 0 when not ready; otherwise it creates,
 * finalizes and stores the bullet and returns the global cooldown.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_CrowdCrasher : Spell
    {
        public Spell_CrowdCrasher(Updatable owner, bool setup, int unique_id_override)
            :base(131, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/magicmissile_shoot");
            s_fire_volume = .1f;
            s_explode = screen_source.RegisterSEMSoundEffect(@"sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/kinetic_bolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/magic_missile_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_CrowdCrasher_Bullet bullet = new Spell_CrowdCrasher_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
