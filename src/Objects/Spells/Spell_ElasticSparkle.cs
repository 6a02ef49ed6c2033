/*
 * Projectile spell. Setup registers its shoot and explode sounds and its trail and explosion
 * particles. Shoot, once the readiness check passes, fires one Spell_ElasticSparkle_Bullet along
 * the owner's facing and returns the global cooldown.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    internal class Spell_ElasticSparkle : Spell
    {
        public Spell_ElasticSparkle(Updatable owner, bool setup, int unique_id_override)
            : base(89, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/elastic_sparkle_shoot");
            s_fire_volume = 0.2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/elastic_sparkle_explode");
            s_explode_volume = 0.2f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/elastic_sparkle_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/elastic_sparkle_explosion");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // -1 and null go in for the id override and cast data, and the bullet is finalized
            // before it joins the spell's bullets list.
            Spell_ElasticSparkle_Bullet bullet = new Spell_ElasticSparkle_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
