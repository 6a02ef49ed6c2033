/*
 * A single projection bullet is fired along the owner's rotation. Setup registers the fire sound
 * and the trail and explosion particles. The cooldown is GetComponent(1) times the owner's
 * cooldown factor, or times 1 when there is no owner. Shoot returns 0 when the spell is not ready,
 * and the global cooldown once a bullet is out.
 */
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Projection : Spell
    {
        #region Constructors
        public Spell_Projection(Updatable owner, bool setup, int unique_id_override)
            : base(72, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/projection_shoot");
            this.s_fire_volume = 0.1f;
            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/projection");
            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/projection_explode");
        }

        public override float GetCurrentCooldown()
        {
            return GetComponent(this, 1) * (this.owner == null ? 1f : this.owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            Spell_Projection_Bullet bullet = new Spell_Projection_Bullet(this, this.owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            this.bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
