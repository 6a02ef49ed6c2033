/*
 * A spell that fires eight bullets in a ring around its owner, each bent by the owner's accuracy.
 * Setup registers its sounds and particle effects, and Shoot returns the global cooldown.
 */
using System;

using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using Runers.Objects.Spells;
using Krypton.Lights;

namespace Runers.Objects.Spells
{
    class Spell_Splash : Spell
    {
        public Spell_Splash(Updatable owner, bool setup, int unique_id_override)
            : base(46, owner, setup, unique_id_override)
        { }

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
            // When the ready check fails, Shoot returns 0 and creates no bullets.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The fire sound plays once per volley with cooldown 0, not once per bullet.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            for (int i = 0; i < 8; i++)
            {
                // The bullet starts with direction 0 and null cast data; its real direction and
                // rotation are set at angles i*45 (0, 45, ... 315 degrees), and only then does
                // FinalizeSetup run.
                Spell_Splash_Bullet b = new Spell_Splash_Bullet(this, 0, -1, null);
                Vector2 dir = new Vector2((float)Math.Cos(MathHelper.ToRadians((float)(i * 45))), (float)Math.Sin(MathHelper.ToRadians((float)(i * 45))));
                b.direction = owner.ApplyAccuracy(dir, owner.GetCurrentAccuracy());
                b.body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, b.direction);
                b.FinalizeSetup();

                bullets.Add(b);
            }

            return GetCurrentGlobalCooldown();
        }
    }
}
