/*
 * Projectile spell. Setup registers shoot and explode sounds plus trail and explosion particles.
 * Shoot, when the readiness check passes, fires one Spell_ForceBallista_Bullet along the owner's
 * facing and returns the global cooldown.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    internal class Spell_ForceBallista : Spell
    {
        public Spell_ForceBallista(Updatable owner, bool setup, int unique_id_override)
            : base(240, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/force_ballista_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/force_ballista_explode");
            // The explode sound is four times the shoot volume (0.4 against 0.1).
            s_explode_volume = 0.4f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/force_ballista_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/force_ballista_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // -1 and null go in for the id override and cast data.
            Spell_ForceBallista_Bullet bullet = new Spell_ForceBallista_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
