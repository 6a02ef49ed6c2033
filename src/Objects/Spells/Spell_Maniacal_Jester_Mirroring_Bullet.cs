/*
 * A spell that registers its shoot and explode sounds and its trail and explosion particles in
 * Setup, and whose Shoot fires one mirroring bullet along the owner's rotation.
 */
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Mirroring_Bullet : Spell
    {
        public Spell_Maniacal_Jester_Mirroring_Bullet(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.ManiacalJesterMirroringBullet, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/mirroring_bullet_shoot");
            s_fire_volume = 0.15f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/mirroring_bullet_explode");
            s_explode_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/mirroring_bullet_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/mirroring_bullet_explode");
        }

        public override float Shoot()
        {
            // When CheckReadyAndApplybuffs(true) reports not ready, nothing is fired and 0 is
            // returned instead of a cooldown.
            if (CheckReadyAndApplybuffs(true) == false)
                return 0f;

            Spell_Maniacal_Jester_Mirroring_Bullet_Bullet bullet = new Spell_Maniacal_Jester_Mirroring_Bullet_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            // A successful shot returns the current global cooldown.
            return GetCurrentGlobalCooldown();
        }
    }
}
