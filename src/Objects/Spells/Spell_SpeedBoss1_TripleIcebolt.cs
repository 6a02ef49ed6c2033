/*
 * Fires three ice bolts in a fan from the owner's facing, using the sounds and particles
 * registered in Setup, including a slow-placer puddle particle. Shoot plays the fire sound once,
 * then creates the center, left and right bolts and adds each one to bullets.
 */
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_TripleIcebolt : Spell
    {

        public Spell_SpeedBoss1_TripleIcebolt(Updatable owner, bool setup, int unique_id_override) : base(325, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = .10f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/icebolt_explode");
            s_explode_volume = .10f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/icebolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/icebolt_slow_placer");
        }

        public override float Shoot()
        {
            // When the spell is not ready, Shoot returns 0 and nothing fires.
            if (!CheckReadyAndApplybuffs())
                return 0;
            // The fire sound plays once for the whole volley, not once per bolt.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            Spell_SpeedBoss1_Icebolt_Bullet bullet = new Spell_SpeedBoss1_Icebolt_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            this.bullets.Add(bullet);
            // The side bolts are 30 degrees either side of center, which makes a 60-degree fan.
            // With a rotation of 0, the bolts fire at 0, about +0.524 and about -0.524 radians.
            Spell_SpeedBoss1_Icebolt_Bullet bullet2 = new Spell_SpeedBoss1_Icebolt_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(30), -1, null);
            bullet2.FinalizeSetup();
            this.bullets.Add(bullet2);
            Spell_SpeedBoss1_Icebolt_Bullet bullet3 = new Spell_SpeedBoss1_Icebolt_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(30), -1, null);
            bullet3.FinalizeSetup();
            this.bullets.Add(bullet3);
            // All three bolts share one global cooldown, the same as a single cast.
            return GetCurrentGlobalCooldown();
        }
    }
}
