/*
 * Implements a self-cast spell. Setup registers its fire sound and burning particle and lists a
 * Spell_Slow_Burn_Buff to apply on the caster. Shoot lets CheckReadyAndApplybuffs gate the cast
 * and then plays that sound and particle at the owner.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_Slow_Burn : Spell
    {
        #region Private Members
        #endregion

        #region Public Members
        #endregion

        #region Constructor
        public Spell_Slow_Burn(Updatable owner, bool setup, int unique_id_override) : base(62, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Private Methods
        #endregion

        #region Public Methods
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/slow_burn_shoot");
            s_fire_volume = 0.15f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/burning_heart");
            // The list entry is added only while BuffsNotSetup returns true.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Runers.Objects.Buffs.Spell_Slow_Burn_Buff(this));
            }
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            // The effects play only after the readiness check passes, using the owner's body
            // position for the sound and its pixel position for the particle.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
