/*
 * A single-projectile spell. Setup registers shoot and explode sounds plus trail and explosion
 * particles. Once the readiness check passes, Shoot spawns one bullet facing the owner's rotation,
 * finalizes it, stores it in bullets and returns the global cooldown; otherwise it returns 0.
 */
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_ElectrifiedEarthBall : Spell
    {
        #region basics
        
        public Spell_ElectrifiedEarthBall(Updatable owner, bool setup, int unique_id_override)
            : base(186, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region spell_init
        public override void Setup()
        {
            base.Setup();
            ///Sound Effects
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/electrified_earth_ball_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/electrified_earth_ball_explode");
            s_explode_volume = 0.1f;

            ///Particles
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/electrified_earth_ball_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/electrified_earth_ball_explode");
        }

        #endregion

        #region spell_behavior



        public override float Shoot()
        {
            // A failed readiness check returns 0 and creates no bullet.
            if (!CheckReadyAndApplybuffs()) return 0;
            // The bullet is aimed with owner.body.Rotation; -1 and null are passed for the id
            // override and the cast data.
            Spell_ElectrifiedEarthBall_Bullet bullet = new Spell_ElectrifiedEarthBall_Bullet(this, owner.body.Rotation, -1, null);
            // FinalizeSetup runs before the bullet joins the spell's bullets list.
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }

        #endregion

        #region tweens

        #endregion
    }
}
