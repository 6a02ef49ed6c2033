/*
 * Sets up a spell with data 64 that fires one Spell_Variant_Burn_Bullet along the owner's rotation
 * when ready, and whose critical damage output is scaled by its own component.
 */
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using ProjectMercury;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Variant_Burn : Spell
    {
        public Spell_Variant_Burn(Updatable owner, bool setup, int unique_id_override)
            : base(64, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/Kindle_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/variant_burn_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/variant_burn_explosion");
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0 and fires nothing.
            if (CheckReadyAndApplybuffs() == false)
            {
                return 0f;
            }
            Spell_Variant_Burn_Bullet ke = new Spell_Variant_Burn_Bullet(this, owner.body.Rotation,-1,null);
            ke.FinalizeSetup();
            bullets.Add(ke);
            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// Critical damage output is component 1 times the owner's critical damage output, or times
        /// 1 with no owner; 1.2 with an owner value of 2 gives 2.4.
        /// </summary>
        public override float GetCurrentCritDamageOutput()
        {
            return GetComponent(this, 1) * (owner == null ? 1f : owner.GetCurrentCritDamageOutput());
        }
    }
}
