
/*
 * A single hex blast bullet is fired along the owner's rotation. Setup registers the fire sound at
 * pitch 1 and the trail and explosion particles. The cooldown is GetComponent(0) times the owner's
 * factor, or times 1 when there is no owner.
 */
namespace Runers.Objects.Spells
{
    class Spell_HexBlast : Spell
    {
        #region Constructors
        public Spell_HexBlast(Updatable owner, bool setup, int unique_id_override)
            : base(113, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/hex_blast_shoot");
            this.s_fire_volume = 0.07f;
            this.s_fire_pitch = 1f;
            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/hex_blast_shoot");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/hex_blast_explode");
        }

        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 0) * (this.owner == null ? 1f : this.owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            // When the spell is not ready, nothing is fired and 0 is returned.
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            Spell_HexBlast_Bullet bullet = new Spell_HexBlast_Bullet(this, this.owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            this.bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
