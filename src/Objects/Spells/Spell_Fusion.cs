/*
 * Cycles the fired bullet through three types on successive casts. Setup registers three sounds
 * and a trail and explosion particle pair for each of fire, earth and speed; the public particle
 * fields stay -1 until Setup runs. Shoot stamps the bullet with next_type, finalizes it, plays the
 * fire sound and advances next_type. The cooldown is component 0 times the owner's cooldown.
 */
using Runers.Utilities;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Fusion : Spell
    {
        #region basics
        /// <summary>
        /// Persists across casts and stays in the range 0 to 2.
        /// </summary>
        int next_type = 0;

        public int particle_fire_trail = -1;
        public int particle_earth_trail = -1;
        public int particle_speed_trail = -1;

        public int particle_fire_explode = -1;
        public int particle_earth_explode = -1;
        public int particle_speed_explode = -1;

        public Spell_Fusion(Updatable owner, bool setup, int unique_id_override)
            : base(300, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region spell_init
        public override void Setup()
        {
            base.Setup();
            ///Sound Effects
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fusion_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/fusion_explode");
            s_explode_volume = 0.1f;
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/fusion_fuse");
            s_fire2_volume = 0.1f;


            ///Particles
            particle_fire_trail = screen_source.RegisterPEMParticle("particles/xml/fusion_fire_trail");
            particle_fire_explode = screen_source.RegisterPEMParticle("particles/xml/fusion_fire_explode");
            particle_earth_trail = screen_source.RegisterPEMParticle("particles/xml/fusion_earth_trail");
            particle_earth_explode = screen_source.RegisterPEMParticle("particles/xml/fusion_earth_explode");
            particle_speed_trail = screen_source.RegisterPEMParticle("particles/xml/fusion_speed_trail");
            particle_speed_explode = screen_source.RegisterPEMParticle("particles/xml/fusion_speed_explode");
        }
        #endregion

        #region spell_behavior
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs()) return 0;
            Spell_Fusion_Bullet bullet = new Spell_Fusion_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            // The type is assigned after the constructor has run, so the bullet's constructor
            // cannot see it; FinalizeSetup and later calls can.
            bullet.type = next_type;
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            next_type++;
            // The counter wraps 0 → 1 → 2 → 0, so a fourth cast repeats the first type.
            if (next_type > 2) next_type = 0;
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // With no owner the factor falls back to 1.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
        #endregion

        #region tweens
        #endregion
    }
}
