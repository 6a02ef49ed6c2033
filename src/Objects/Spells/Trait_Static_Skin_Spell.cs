/*
 * Trait spell for Static Skin that spawns bullets at a position given by the caller. Setup
 * registers the spark fire sound and the hit sound and particle, with cooldowns of 1 on both
 * sounds and no trail particle.
 */
using UberLibrary;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Trait_Static_Skin_Spell : Spell
    {
        public Trait_Static_Skin_Spell(Updatable owner, bool setup, int unique_id_override)
            : base(431, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "spark_shoot");
            s_fire_volume = 0.05f;
            s_fire_cooldown = 1;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "magicmissile_explode");
            s_explode_volume = 0.1f;
            s_explode_cooldown = 1;
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "xml/" + "spark_hit");
        }


        public float Shoot(Vector2 position)
        {
            // The bullet starts at the given position but faces the owner's rotation, so
            // owner.body must exist. It is added to the list before FinalizeSetup, and 0 is
            // returned so no cooldown follows.
            Trait_Static_Skin_Spell_Bullet b = new Trait_Static_Skin_Spell_Bullet(this, position, owner.body.Rotation, -1, null);
            bullets.Add(b);
            b.FinalizeSetup();
            return 0.00f;
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.00f;
            }



            return this.GetCurrentGlobalCooldown();
        }
    }

}
