/*
 * Spell with id 371 that throws one bouncing boulder along the owner's facing. Setup registers the
 * fire and explode sounds plus three particles, the two trails and the explosion, for the bullet
 * to read. Shoot plays the fire sound at the owner, then creates, finalizes and stores one bullet.
 */
using UberLibrary;
using Runers.Utilities;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_BouncingBoulder : Spell
    {
        public Spell_Guardian_BouncingBoulder(Updatable owner, bool setup, int unique_id_override)
            : base(371, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/bouncing_boulder_shoot");
            s_fire_volume = 0.08f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/bouncing_boulder_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/bouncing_boulder_trail");
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/bouncing_boulder_shard_trail");

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/bouncing_boulder_explode");
        }

        public override float Shoot()
        {
            // When the check fails, no sound plays, no bullet is made, and 0 is returned.
            if (CheckReadyAndApplybuffs(true) == false)
            {
                return 0;
            }
            else
            {
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

                // The cast data is null, and the launch angle is the owner's body rotation.
                Spell_Guardian_BouncingBoulder_Bullet bullet = new Spell_Guardian_BouncingBoulder_Bullet(this, owner.body.Rotation, -1, null);
                bullet.FinalizeSetup();

                bullets.Add(bullet);

                // On a successful cast the global cooldown is returned.
                return GetCurrentGlobalCooldown();
            }
        }
    }
}
