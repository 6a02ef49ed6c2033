using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Fires one fusion bullet from the owner's position along the owner's body rotation. The
    /// per-element trail and explosion particle ids live here as public fields.
    /// </summary>
    class Spell_Guardian_Fusion : Spell
    {
        /// <summary>
        /// A value of -1 means the particle has not been registered yet. Setup fills all six.
        /// </summary>
        public int particle_fire_trail = -1;
        public int particle_earth_trail = -1;
        public int particle_speed_trail = -1;
        public int particle_fire_explode = -1;
        public int particle_earth_explode = -1;
        public int particle_speed_explode = -1;
        public Spell_Guardian_Fusion(Updatable owner, bool setup, int unique_id_override)
            : base(377, owner , setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();
            //sound effects are always the same, be sure to load from existing tables first
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fusion_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/fusion_explode");
            s_explode_volume = 0.1f;

            //2nd sound effect
            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/fusion_fuse");
            s_fire2_volume = 0.1f;

            particle_fire_trail = screen_source.RegisterPEMParticle("particles/xml/fusion_fire_trail");
            particle_fire_explode = screen_source.RegisterPEMParticle("particles/xml/fusion_fire_explode");
            particle_earth_trail = screen_source.RegisterPEMParticle("particles/xml/fusion_earth_trail");
            particle_earth_explode = screen_source.RegisterPEMParticle("particles/xml/fusion_earth_explode");
            particle_speed_trail = screen_source.RegisterPEMParticle("particles/xml/fusion_speed_trail");
            particle_speed_explode = screen_source.RegisterPEMParticle("particles/xml/fusion_speed_explode");
        }
        public override float Shoot()
        {
            //Always call, determines if this spell is cast or not, it will check the readiness, cancel cast buffs, apply cooldown buffs
            //and also, if this spell is in a melee state and it has a cooldown, it will set the owner to stop attacking
            if (!CheckReadyAndApplybuffs()) { return 0; }


            //Create a sub bullet
            Spell_Guardian_Fusion_Bullet sub = new Spell_Guardian_Fusion_Bullet(this, owner.body.Position, owner.body.Rotation, -1, null);
            sub.type = 1;
            sub.FinalizeSetup();
            bullets.Add(sub);


            //Play our sound effect
            screen_source.PlaySEMSoundEffect(owner.body.Position,
                    s_fire, s_fire_volume, s_fire_cooldown);

            // The global cooldown is returned only after the bullet is finalized and added to
            // bullets.
            return GetCurrentGlobalCooldown();
        }
        public override float GetCurrentCooldown()
        {
            // Component 0 is scaled by the owner's cooldown factor, or by 1 with no owner. For
            // example, a component of 4 with an owner factor of 0.5 gives 2.
            return GetComponent(this, 0) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
