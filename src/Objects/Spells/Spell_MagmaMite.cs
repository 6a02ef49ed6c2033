using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires a single MagmaMite projectile in the caster's facing direction. Setup registers the
    /// cast and hit sounds and a large fire-pit puddle particle drawn under objects. Shoot checks
    /// readiness, finalizes the bullet and adds it to the spell's bullets list.
    /// </summary>
    class Spell_MagmaMite : Spell
    {
        public Spell_MagmaMite(Updatable owner, bool setup, int unique_id_override) : base(206, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magma_mite_shoot");
            s_fire_volume = 0.2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magma_mite_hit");
            s_explode_volume = 0.1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/fire_pit_large", ParticleDepth.UnderObjects);
        }

        /// <summary>
        /// Returns 0 when not ready; otherwise it returns the global cooldown.
        /// </summary>
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            Spell_MagmaMite_Bullet bullet = new Spell_MagmaMite_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
