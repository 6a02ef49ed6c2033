/*
 * Trait spell for Wild Burst that the caller fires from a position toward a given target, passing
 * the unique id on to the bullet; there is no readiness check, and 0 is returned.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Trait_Wild_Burst_Spell : Spell
    {
        public Trait_Wild_Burst_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(403, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "race_shade_explode");
            s_explode_volume = 0.04f;
            particle_trail = screen_source.RegisterPEMParticle("particles/" + "xml/" + "divine_guidance_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "xml/" + "divine_guidance_explode");
        }

        public float Shoot(int level, Vector2 position, Updatable target, int uniqueId)
        {
            Trait_Wild_Burst_Bullet b = new Trait_Wild_Burst_Bullet(this, position, target, -1, null, uniqueId);
            b.FinalizeSetup();
            // Damage is scaled by level after setup: level 3 triples it, and level 0 leaves the
            // bullet with no damage.
            b.damage *= level;
            bullets.Add(b);
            return 0.00f;
        }
    }

}
