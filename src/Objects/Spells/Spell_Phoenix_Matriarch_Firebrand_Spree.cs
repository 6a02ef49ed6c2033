/*
 * Casts spell slot 336 as a spread of eight firebrand bullets. Setup registers the shoot and
 * explode sounds and the explosion and trail particles for the bullets to use. Shoot checks
 * readiness, builds all eight bullets, finalizes each one and then adds them to the spell's
 * bullets list. It returns the global cooldown.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_Phoenix_Matriarch_Firebrand_Spree: Spell
    {
        public Spell_Phoenix_Matriarch_Firebrand_Spree(Updatable owner, bool setup, int unique_id_override)
            :base(336, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //Sound Effects and particles
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");

            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");

            s_explode_volume = 0.1f;
           
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/firebrand_explode");
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/firebrand");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0f;
            }
            // The four p angles step by 35 degrees: -55, -20, 15 and 50.
            Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet p1 = new Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(this, MathHelper.ToRadians(-55f), -1, null);
            Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet p2 = new Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(this, MathHelper.ToRadians(-20f), -1, null);
            Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet p3 = new Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(this, MathHelper.ToRadians(15f), -1, null);
            Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet p4 = new Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(this, MathHelper.ToRadians(50f), -1, null);
            
            // Each m angle is 180 degrees minus a p angle, mirroring the first fan across the
            // vertical axis. For example, p1 is -55 and m1 is 180 - (-55) = 235, and p4 is 50 and
            // m4 is 180 - 50 = 130.
            Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet m1 = new Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(this, MathHelper.ToRadians(235f), -1, null);
            Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet m2 = new Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(this, MathHelper.ToRadians(200f), -1, null);
            Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet m3 = new Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(this, MathHelper.ToRadians(165f), -1, null);
            Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet m4 = new Spell_Phoenix_Matriarch_Firebrand_Spree_Bullet(this, MathHelper.ToRadians(130f), -1, null);
            // All bullets are constructed before any is finalized, and all are finalized before
            // any joins the bullets list.
            p1.FinalizeSetup();
            p2.FinalizeSetup();
            p3.FinalizeSetup();
            p4.FinalizeSetup();
            
            m1.FinalizeSetup();
            m2.FinalizeSetup();
            m3.FinalizeSetup();
            m4.FinalizeSetup();

            bullets.Add(p1);
            bullets.Add(p2);
            bullets.Add(p3);
            bullets.Add(p4);

            bullets.Add(m1);
            bullets.Add(m2);
            bullets.Add(m3);
            bullets.Add(m4);
            return GetCurrentGlobalCooldown();
        }
    }
}
