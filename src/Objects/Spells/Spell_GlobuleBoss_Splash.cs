using System;

using Microsoft.Xna.Framework;

using Runers.ScreenSystem;
using Runers.Utilities;

using UberLibrary;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires a ring of 16 splash projectiles evenly around the owner. Each direction is perturbed
    /// by the owner's accuracy before the bullet is finalized. Setup registers one fire sound, two
    /// explode sounds and the particles used by the bullets.
    /// </summary>
    class Spell_GlobuleBoss_Splash : Spell
    {
        public Spell_GlobuleBoss_Splash(Updatable owner, bool setup, int unique_id_override) :
            base(357, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/splash_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/splash_explode1");
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/splash_explode2");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/splash_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/splash_explode");
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs(true) == false)
                return 0;

            // The fire sound plays once per volley at the owner's position, not once per bullet.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);

            // 16 steps of 22.5 degrees cover the full 360-degree circle. For example, i = 4 gives
            // 90 degrees, so the vector is (0, 1).
            for (int i = 0; i < 16; i++)
            {
                // The bullet is built with angle 0, then its direction and rotation are
                // overwritten below before FinalizeSetup.
                Spell_GlobuleBoss_Splash_Bullet ggcb = new Spell_GlobuleBoss_Splash_Bullet(this, 0, -1, null);
                Vector2 v = new Vector2((float)Math.Cos(MathHelper.ToRadians((float)i * 22.5f)), (float)Math.Sin(MathHelper.ToRadians((float)i * 22.5f)));
                ggcb.direction = owner.ApplyAccuracy(v, owner.GetCurrentAccuracy());
                // Rotation is derived from the accuracy-adjusted direction, so the sprite points
                // where the bullet actually travels.
                ggcb.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, ggcb.direction);
                ggcb.FinalizeSetup();
                bullets.Add(ggcb);
            }

            return GetCurrentGlobalCooldown();
        }
    }
}
