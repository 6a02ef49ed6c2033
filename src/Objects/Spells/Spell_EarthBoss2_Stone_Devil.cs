/*
 * Spell 411 fires one stone devil bullet per ready cast along the owner's body rotation. Setup
 * first registers the magic-missile fire and explode sounds, with the explode pitched down by 0.5,
 * and the trail and explosion particles.
 */
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_Stone_Devil : Spell
    {
        public Spell_EarthBoss2_Stone_Devil(Updatable owner, bool setup, int unique_id_override)
            : base(411, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            s_explode_pitch = -0.5f;
            // ParticleDepth.UnderObjects places the trail below object sprites, while the
            // explosion uses the default depth.
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/stone_devils_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/stone_devils_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true)) return 0f;

            Spell_EarthBoss2_Stone_Devil_Bullet bullet = new Spell_EarthBoss2_Stone_Devil_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
