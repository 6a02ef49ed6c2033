/*
 * Spell 484, the large sand spray. Setup loads its fire sound and the sand particle trail, and
 * each ready cast launches one Spell_EarthBoss2_Large_SandSpray_Bullet along the owner's body
 * rotation.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_Large_SandSpray : Spell
    {
        public Spell_EarthBoss2_Large_SandSpray(Updatable owner, bool setup, int unique_id_override)
            : base(484, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/flash_chill");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/sand_spray");
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0 instead of a cooldown and fires nothing.
            if (!CheckReadyAndApplybuffs(true)) return 0f;

            Spell_EarthBoss2_Large_SandSpray_Bullet b = new Spell_EarthBoss2_Large_SandSpray_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }
    }
}
