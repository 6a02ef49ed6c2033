using Runers.ScreenSystem;
using Runers.Objects;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires a bouncing boulder in the direction the caster faces.
    /// </summary>
    class Spell_BouncingBoulder : Spell
    {
        #region Constructor
        public Spell_BouncingBoulder(Updatable owner, bool setup, int unique_id_override)
            : base(288, owner, setup, unique_id_override)
        { }
        #endregion

        #region Functions
        /// <summary>
        /// Sets up the initial values of this spell.
        /// </summary>
        public override void Setup()
        {
            base.Setup();
            // Fire and explode sounds, and both trail particle sets, are registered once here so
            // that shots and bullets can reuse them.
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/bouncing_boulder_shoot");
            s_fire_volume = 0.08f;
            
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/bouncing_boulder_explode");
            s_explode_volume = 0.1f;
            
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/bouncing_boulder_trail");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/bouncing_boulder_shard_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/bouncing_boulder_explode");
        }

        /// <summary>
        /// Called when the user wishes to cast the spell.
        /// Fires a bouncing boulder in the facing direction.
        /// </summary>
        /// <returns>Cast time of the spell.</returns>
        public override float Shoot()
        {
            // Returns 0 without firing when the spell is not ready; in that case no cooldown is
            // spent.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            // Fires along the owner's body rotation; -1 means no unique id override, and null
            // means no cast data is supplied.
            Bullet b = new Spell_BouncingBoulder_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup must run before the bullet is stored in the spell's bullet list.
            b.FinalizeSetup();
            bullets.Add(b);
            // The return value is the global cooldown, which the caller treats as the cast time.
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
