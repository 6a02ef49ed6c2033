/*
 * Enemy spell that fires four stop bullets at 0, 90, 180 and 270 degrees with null cast data. It
 * plays the fire sound once from the owner and returns the global cooldown. Its fire and explosion
 * sounds are the same droplet effect at equal volume.
 */
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_StopDevils : Spell
    {
        public Spell_StopDevils(Updatable owner, bool setup, int unique_id_override)
            : base(506, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "droplet_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/" + "spells/" + "droplet_shoot");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/" + "enemies/" + "impprime" + "/" + "stop_devils_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/" + "enemies/" + "impprime" + "/" + "stop_devils_explode");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0.00f;
            }

            int num_count = 4;
            for (int i = 0; i < num_count; ++i)
            {
                // 360 / num_count is integer division, so the step is exact only when num_count
                // divides 360; with 4 it is 90 degrees.
                float direction = MathHelper.ToRadians((float)(360 / num_count) * (float)i);

                Spell_StopDevils_Bullet b = new Spell_StopDevils_Bullet(this, direction, -1, null);
                b.FinalizeSetup();
                bullets.Add(b);
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            return this.GetCurrentGlobalCooldown();
        }
    }

}
