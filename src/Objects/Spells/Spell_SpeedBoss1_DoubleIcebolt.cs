/*
 * Defines a boss spell, given 326 as its base Spell argument, that fires two icebolts at once,
 * splayed 0.2 radians to either side of the owner's facing. Setup registers the firing and impact
 * sounds and the trail, explosion and slow-puddle particles; Shoot checks readiness, plays one
 * firing sound for both bolts and returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using Krypton;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_SpeedBoss1_DoubleIcebolt : Spell
    {
        #region Creation
        
        public Spell_SpeedBoss1_DoubleIcebolt(Updatable owner, bool setup, int unique_id_override)
            : base( 326, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/icebolt_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/icebolt");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/fireball_explode");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/icebolt_slow_placer");
        }

        #endregion

        #region Update

        public override float Shoot()
        {
            // When not ready Shoot returns 0 with no sound and no bullets.
            if (CheckReadyAndApplybuffs(true) == false)
                return 0f;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            // First
            Spell_SpeedBoss1_Icebolt_Bullet bullet_0 = new Spell_SpeedBoss1_Icebolt_Bullet(this, owner.body.Rotation + 0.2f, -1, null);
            // Each bullet is finalized before it joins bullets; offsets of +0.2 and -0.2 put the
            // two headings 0.4 radians apart, about 23 degrees.
            bullet_0.FinalizeSetup();
            bullets.Add(bullet_0);

            // Second
            Spell_SpeedBoss1_Icebolt_Bullet bullet_1 = new Spell_SpeedBoss1_Icebolt_Bullet(this, owner.body.Rotation - 0.2f, -1, null);
            bullet_1.FinalizeSetup();
            bullets.Add(bullet_1);

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
