/*
 * A spell that drops an entanglement bullet straight onto a target position. Setup registers the
 * sounds and the trail particle, and loads the trap sprite. Shoot checks readiness, takes the
 * instant-cast point within bullet entry 135's range, and creates and finalizes a bullet there.
 * The cooldown is GetComponent(2) times the owner's cooldown factor.
 */
using Runers.Objects.Buffs;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_Entanglement : Spell
    {
        public Sprite sprite;

        #region Constructors
        public Spell_Entanglement(Updatable owner, bool setup, int unique_id_override)
            : base(203, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            this.s_fire_volume = 0.1f;
            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            this.s_explode_volume = 0.1f;
            this.particle_trail2 = this.screen_source.RegisterPEMParticle("particles/xml/entanglement_shoot");
            this.sprite = new Sprite(this.screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/entanglement_trap"));
        }

        public override float GetCurrentCooldown()
        {
            // With no owner the factor is 1. For example, a component of 8 and an owner factor of
            // 0.75 give 6.
            return GetComponent(this, 2) * (this.owner == null ? 1f : this.owner.GetCurrentCooldown());
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            Vector2 target = GetInstantCastPosition(MasterSpellObject.master_bullet_list[135].range);
            // Vector2.Zero is treated as having no valid target: no bullet is made and 0 is
            // returned.
            if (target == Vector2.Zero)
                return 0f;

            Spell_Entanglement_Bullet bullet = new Spell_Entanglement_Bullet(this, target, -1, null);
            bullet.FinalizeSetup();
            this.bullets.Add(bullet);
            // After a successful cast, the global cooldown is returned.
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
