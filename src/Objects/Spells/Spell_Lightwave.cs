/*
 * Spell 84 registers its shooting and hit sounds and its trail and hit particles; each ready cast
 * fires one Lightwave bullet along the owner's body rotation.
 */
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Lightwave : Spell
    {
        #region variables
        #endregion variables

        #region setup
        public Spell_Lightwave(Updatable owner, bool setup, int unique_id_override)
            : base(84, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/lightwave_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/lightwave_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/lightwave");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/lightwave_hit");
        }
        #endregion setup
        #region update
        #endregion update

        public override float Shoot()
        {
            // When the spell is not ready, no bullet is made and 0 is returned as the cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            Spell_Lightwave_Bullet bd = new Spell_Lightwave_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the bullet is kept in this spell's bullets list rather
            // than the screen's object list.
            bd.FinalizeSetup();
            bullets.Add(bd);
            return GetCurrentGlobalCooldown();
        }
    }
}
