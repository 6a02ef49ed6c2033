/*
 * Enemy spell that fires four bullets in a cross at 0, 90, 180 and 270 degrees, passing null cast
 * data to each. It uses the droplet sound for both fire and explosion, with the explosion pitched
 * down by 0.5.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_StatueDevils : Spell
    {
        public Spell_StatueDevils(Updatable owner, bool setup, int unique_id_override)
            : base(507, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "droplet_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "droplet_shoot");
            s_explode_volume = 0.1f;
            s_explode_pitch = -0.50f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "enemies/" + "impprime" + "/" + "statue_devils_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "enemies/" + "impprime" + "/" + "statue_devils_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.00f;
            }

            int num_count = 4;
            for (int i = 0;i < num_count;++i)
            {
                // 360 / num_count is integer division before the float cast, so the step is exact
                // only when num_count divides 360; with 4 it is 90 degrees.
                float direction = MathHelper.ToRadians((float)(360 / num_count) * (float)i);

                Spell_StatueDevils_Bullet b = new Spell_StatueDevils_Bullet(this, direction, -1, null);
                b.FinalizeSetup();
                bullets.Add(b);
            }
            // The sound plays from the owner's position, so owner.body must exist.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            return this.GetCurrentGlobalCooldown();
        }
    }

}
