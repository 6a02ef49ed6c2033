/*
 * Defines a boss spell built on spell entry 358. Setup registers its fire and explode sounds and
 * its trail, explosion and puddle-placer particles. Shoot fires one
 * Spell_GlobuleBoss_Icebolt_Bullet in the owner's facing direction.
 */
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using Runers.Utilities;
using Runers.ScreenSystem;



namespace Runers.Objects.Spells
{
    class Spell_GlobuleBoss_Icebolt : Spell
    {
        public Spell_GlobuleBoss_Icebolt(Updatable owner, bool setup, int unique_id_override)
            : base(358, owner, setup, unique_id_override)
        { }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            this.s_fire_volume = 0.1f;

            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/icebolt_explode");
            this.s_explode_volume = 0.1f;


            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/icebolt");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            this.particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/icebolt_slow_placer", ParticleDepth.UnderObjects);

        }
        public override float Shoot()
        {
            // Returns 0 when CheckReadyAndApplybuffs fails, so the caller gets no cooldown for a
            // cast that did not happen.
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            // The bullet is aimed along owner.body.Rotation. FinalizeSetup runs before it is added
            // to bullets, and the global cooldown is returned as the wait.
            Spell_GlobuleBoss_Icebolt_Bullet bullet = new Spell_GlobuleBoss_Icebolt_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();

        }
        
    }
}
