/*
 * A boss spell that fires three waterfall bullets at once, all heading along the owner's facing:
 * one from the owner's centre and two from points offset to either side. After the readiness check
 * it plays the fire sound at lowered pitch, then creates and finalizes each bullet and adds it to
 * the spell's bullet list.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Waterfall : Spell
    {
        public Spell_GlobuleBoss_Waterfall(Updatable owner, bool setup, int unique_id_override)
            : base(361, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_fire_volume = 100.0f / 1000.0f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_explode_volume = 100.0f / 1000.0f;
            // The explode sound reuses the fire sound at pitch -0.5.
            s_explode_pitch = -.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/waterfall");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/droplet_explode");
        }

        public override float Shoot()
        {
            if(!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume,-.5f, 0);

            //create the main bullet
            Vector2 dir = uber_Misc.GetDirectionVectorFromRadians(owner.body.Rotation);
            Spell_GlobuleBoss_Waterfall_Bullet bullet = new Spell_GlobuleBoss_Waterfall_Bullet(
                this, owner.body.Position, owner.body.Rotation, -1, null);

            bullet.FinalizeSetup();
            bullets.Add(bullet);

            //create the first side bullet
            Spell_GlobuleBoss_Waterfall_Bullet bullet2 = new Spell_GlobuleBoss_Waterfall_Bullet(
                this, uber_Misc.RotateAboutOrigin(owner.body.Position+dir / .4f, owner.body.Position, 90), owner.body.Rotation, -1, null);

            // All three bullets keep owner.body.Rotation as their heading, so they travel in
            // parallel.
            bullet2.FinalizeSetup();
            bullets.Add(bullet2);

            //create the second side bullet
            Spell_GlobuleBoss_Waterfall_Bullet bullet3 = new Spell_GlobuleBoss_Waterfall_Bullet(this,
                uber_Misc.RotateAboutOrigin(owner.body.Position + dir / .4f, owner.body.Position, -90), owner.body.Rotation, -1, null);

            bullet3.FinalizeSetup();
            bullets.Add(bullet3);

            return GetCurrentGlobalCooldown();//return the updated value to the parent
        }
    }
}
