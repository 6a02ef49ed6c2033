/*
 * Fires a ring of eight bullets around the owner, one every 45 degrees, with each direction
 * perturbed by the owner's accuracy. Setup registers the splash sounds and particles.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using Krypton;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Magic_Missile_Splash : Spell
    {
        public Spell_FallenPaladins_Magic_Missile_Splash(Updatable owner, bool setup, int unique_id_override)
            : base(379, owner, setup, unique_id_override)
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
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The fire sound plays once for the whole ring, not once per bullet.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
            for (int i = 0; i < 8; i++)
            {
                Spell_FallenPaladins_Magic_Missile_Splash_Bullet bullet
                    = new Spell_FallenPaladins_Magic_Missile_Splash_Bullet(this, 0f, -1, null);

                // Gives unit vectors such as i = 0 -> (1, 0) and i = 2 -> (cos 90, sin 90) = (0,
                // 1).
                Vector2 pos_direction = new Vector2((float)Math.Cos(MathHelper.ToRadians(i * 45)), (float)Math.Sin(MathHelper.ToRadians(i * 45)));
                bullet.direction = owner.ApplyAccuracy(pos_direction, owner.GetCurrentAccuracy());

                // Rotation follows the accuracy-adjusted direction, not the exact ring angle.
                bullet.body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, bullet.direction);

                bullet.FinalizeSetup();
                bullets.Add(bullet);
            }

            return GetCurrentGlobalCooldown();
        }
    }
}
