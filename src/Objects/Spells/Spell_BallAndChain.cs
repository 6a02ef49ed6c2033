using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires a ball on a chain in the direction the caster faces.
    /// </summary>
    class Spell_BallAndChain : Spell
    {
        #region Constructor
        public Spell_BallAndChain(Updatable owner, bool setup, int unique_id_override)
            : base(213, owner, setup, unique_id_override)
        { }
        #endregion

        #region Functions
        /// <summary>
        /// Sets up the initial values of this spell.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/ball_and_chain_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/ball_and_chain_explode");

            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/ball_and_chain_link");
        }

        /// <summary>
        /// Called when the user wishes to cast the spell.
        /// Fires a ball and chain in the facing direction.
        /// </summary>
        /// <returns>Cast time of the spell.</returns>
        public override float Shoot()
        {            
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Unlike other bullet spells, no fire sound is played here.
            Bullet b = new Spell_BallAndChain_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);

            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// Computes the final shot-cooldown of this spell.
        /// </summary>
        /// <returns>Final shot-cooldown</returns>
        public override float GetCurrentCooldown()
        {
             // The cooldown comes from component 2 rather than 1; for example, 2 × 1.2 = 2.4.
             return GetComponent(this,2) * (owner == null ? 1f : owner.GetCurrentCooldown());
        }
        #endregion
    }
}
