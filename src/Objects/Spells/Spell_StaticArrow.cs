/*
 * Implements a projectile spell. Setup registers shoot and explode sounds, and Shoot fires one
 * Spell_StaticArrow_Bullet along the owner's body rotation after the readiness check. The cooldown
 * comes from spell component 1 scaled by the owner.
 */
using UberLibrary;
using Microsoft.Xna.Framework;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using ProjectMercury.Renderers;
using ProjectMercury;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_StaticArrow : Spell
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_StaticArrow(Updatable owner, bool setup, int unique_id_override) : base(193, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/static_arrow_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/static_arrow_explode");
            s_explode_volume = 0.1f;
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            Spell_StaticArrow_Bullet prime_bullet = new Spell_StaticArrow_Bullet(this, owner.body.Rotation, -1, null);
            // The bullet is finalized before it joins the bullets list; it receives -1 as its id
            // override and null cast data.
            prime_bullet.FinalizeSetup();
            bullets.Add(prime_bullet);
            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            // Component 1 times the owner's cooldown factor, or times 1 when there is no owner;
            // for example, 2 with an owner factor of 0.75 gives 1.5.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
        #endregion
    }
}
