/*
 * Casts spell slot 406 by firing one eye-laser bullet along the owner's current body rotation.
 * Setup registers a charge sound and a trigger sound, and Shoot plays both at the owner's
 * position.
 */
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_ChaoticOne_EyeLaser: Spell
    {
        
        #region New Instance
        public Spell_ChaoticOne_EyeLaser(Updatable owner, bool setup, int unique_id_override)
            :base(406, owner, setup, unique_id_override)
        {
        }

        #endregion

        #region Setup
        public override void Setup()
        {
            base.Setup();

            //Sound Effects and particles
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_charge");
            s_fire_volume = 0.1f;
            

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/solar_charge_trigger");
            s_explode_volume = 0.03f;
        }
        #endregion

        #region Shoot
        public override float Shoot()
        {
            // Reads owner.body, so the owner must have a body when Shoot is called. Unlike the
            // spells that call CheckReadyAndApplybuffs, this one fires on every call.
            Spell_ChaoticOne_EyeLaser_Bullet b = new Spell_ChaoticOne_EyeLaser_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            //Play sound effects
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_explode, s_explode_volume, s_explode_cooldown);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            // Always returns 0, where the other spells here return GetCurrentGlobalCooldown().
            return 0f;
        }
        #endregion      
    }
}
