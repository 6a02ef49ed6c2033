
/*
 * A single magma laser bullet is fired along the owner's rotation. Setup registers the fire sound
 * and only the second trail particle. Shoot returns 0 when not ready and the global cooldown
 * otherwise.
 */
namespace Runers.Objects.Spells
{
    class Spell_MagmaLazer : Spell
    {
        #region Constructors
        public Spell_MagmaLazer(Updatable owner, bool setup, int unique_id_override)
            : base(178, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magma_lazer");
            this.s_fire_volume = 0.1f;
            this.particle_trail2 = this.screen_source.RegisterPEMParticle("particles/xml/magma_lazer");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            Spell_MagmaLazer_Bullet bullet = new Spell_MagmaLazer_Bullet(this, this.owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            this.bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
