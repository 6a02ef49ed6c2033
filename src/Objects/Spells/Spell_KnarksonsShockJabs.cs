/*
 * Spell that fires one bullet along the owner's rotation on each ready cast, with its fire and
 * explode sounds and explosion particle registered in setup.
 */
using Microsoft.Xna.Framework;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_KnarksonsShockJabs : Spell
    {
        public Spell_KnarksonsShockJabs(Updatable owner, bool setup, int unique_id_override)
            : base(202, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = .07f;
            s_fire_pitch = 1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0;

            Spell_KnarksonsShockJabs_Bullet bullet = new Spell_KnarksonsShockJabs_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();

            bullets.Add(bullet);
            
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Cooldown is component 1 scaled by the owner's cooldown factor, or by 1 with no
            // owner; e.g. component 2 and an owner factor of 0.8 give 1.6.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
