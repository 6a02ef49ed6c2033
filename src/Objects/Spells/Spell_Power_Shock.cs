/*
 * Spell 67 registers its shooting and impact sounds and an impact particle but no trail particle;
 * each ready cast fires one Power Shock bullet along the owner's body rotation.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Power_Shock : Spell
    {
        #region variables
        #endregion variables

        #region setup
        public Spell_Power_Shock(Updatable owner, bool setup, int unique_id_override) : base(67, owner, setup, unique_id_override)
        {
            
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/spark_shoot");
            s_fire_volume = 0.07f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/power_shock_hit");
        }
        #endregion setup
        #region update
        #endregion update

        public override float Shoot()
        {
            // Returns 0 and creates nothing when the spell is not ready.
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            Spell_Power_Shock_Bullet bd = new Spell_Power_Shock_Bullet(this, owner.body.Rotation, -1, null);
            bd.FinalizeSetup();
            // The finalized bullet is tracked in this spell's bullets list.
            bullets.Add(bd);
            return GetCurrentGlobalCooldown();
        }
    }
}
