/*
 * Fires a single shock-jab bullet along the owner's current rotation once the spell is ready. The
 * sounds and explosion particle registered in Setup are read by the bullet through its spell
 * source.
 */
using Runers.Utilities;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Knarksons_Shock_Jabs : Spell
    {
        public Spell_Ancient_Laboratory_Knarksons_Shock_Jabs(Updatable owner, bool setup, int unique_id_override) : base(345, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = .07f;
            s_fire_pitch = 1;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = .1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");
        }

        public override float Shoot()
        {
            // When the spell is not ready, Shoot returns 0 and spawns nothing.
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The bullet is given the owner's body rotation, so it fires in whatever direction the
            // owner faces.
            Spell_Ancient_Laboratory_Knarksons_Shock_Jabs_Bullet bullet = new Spell_Ancient_Laboratory_Knarksons_Shock_Jabs_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            this.bullets.Add(bullet);
            // The cooldown that is returned is the global one, not a value specific to this spell.
            return GetCurrentGlobalCooldown();
        }
    }
}
