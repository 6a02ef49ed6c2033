/*
 * A single reverberation bullet is fired along the owner's rotation. Setup registers three sounds,
 * one trail particle and two explosion particles; the trigger sound has a cooldown of 1. Shoot
 * calls CheckReadyAndApplybuffs with false and returns the global cooldown after firing.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Reverberation : Spell
    {
        #region Constructors
        public Spell_Reverberation(Updatable owner, bool setup, int unique_id_override)
            : base(97, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/reverberation_shoot");
            this.s_fire_volume = 0.2f;

            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/reverberation_explode");
            this.s_explode_volume = 0.2f;

            this.s_fire2 = this.screen_source.RegisterSEMSoundEffect("sfx/spells/reverberation_trigger");
            this.s_fire2_volume = 0.2f;
            this.s_fire2_cooldown = 1;

            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/reverberation_trail");

            this.particle_explosion = this.screen_source.RegisterPEMParticle("particles/xml/reverberation_explosion");
            this.particle_explosion2 = this.screen_source.RegisterPEMParticle("particles/xml/reverberation_aoe");
        }

        public override float Shoot()
        {
            // When the spell is not ready, 0 is returned.
            if (!CheckReadyAndApplybuffs(false))
                return 0f;

            Spell_Reverberation_Bullet bullet = new Spell_Reverberation_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
