/*
 * Casts a single Sinister Bonds bullet along the owner's facing, and registers its sounds, a trail
 * and a placer effect drawn under objects. It overrides both cooldowns, so Shoot returns component
 * 3 scaled by the owner's global cooldown.
 */
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_SinisterBonds : Spell
    {
        public Spell_SinisterBonds(Updatable owner, bool setup, int unique_id_override)
            : base(128, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            s_fire_pitch = 1.0f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            s_explode_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/sinister_bonds_trail");
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/sinister_bonds_effect",ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }
            Spell_SinisterBonds_Bullet b = new Spell_SinisterBonds_Bullet(this, owner.body.Rotation, -1, null);
            b.FinalizeSetup();
            bullets.Add(b);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // Per-spell cooldown: component 1 times the owner's cooldown multiplier, with 1 used
            // in place of the multiplier when there is no owner.
            return GetComponent(this, 1) * (owner == null ? 1:owner.GetCurrentCooldown());
        }

        public override float GetCurrentGlobalCooldown()
        {
            // Example: component 3 of 0.5 with an owner global cooldown multiplier of 1.2 gives
            // 0.6, the value Shoot returns.
            return GetComponent(this, 3) * (owner == null ? 1 : owner.GetCurrentGlobalCooldown());
        }
    }
}
