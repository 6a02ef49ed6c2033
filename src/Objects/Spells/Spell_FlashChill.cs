/*
 * Projectile spell. Setup registers one sound and one trail particle, with no explode sound or
 * explosion particle. Shoot fires a single Spell_FlashChill_Bullet along the owner's facing when
 * ready and returns the global cooldown.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    internal class Spell_FlashChill : Spell
    {
        public Spell_FlashChill(Updatable owner, bool setup, int unique_id_override)
            : base(191, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flash_chill");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/flash_chill");
        }

        public override float Shoot()
        {
            // On a failed check nothing spawns and 0 is returned.
            if (!CheckReadyAndApplybuffs())
                return 0;

            Spell_FlashChill_Bullet bullet = new Spell_FlashChill_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
