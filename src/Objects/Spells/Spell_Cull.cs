/*
 * Spell that fires no bullet. Setup registers its sound and particle and adds Spell_Cull_Buff to
 * the buffs applied to the caster when BuffsNotSetup is true. Shoot only plays the particle and
 * sound at the owner once CheckReadyAndApplybuffs succeeds, so any gameplay effect comes through
 * the caster buffs.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;
using Runers.ScreenSystem;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Cull : Spell
    {
        public Spell_Cull(Updatable owner, bool setup, int unique_id_override)
            : base(151, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire =
                screen_source.RegisterSEMSoundEffect("sfx/spells/cull");
            s_fire_volume = 0.1f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/cull");

            //BUFF
            if (BuffsNotSetup())
            {
                // The buff is built with this spell as its source and goes on the caster, not on a
                // bullet's target.
                applies_on_caster.Add(new Spell_Cull_Buff(this));
            }
        }

        public override float Shoot()
        {
            if (CheckReadyAndApplybuffs() == false)
            {
                return 0;
            }

            // The particle uses the owner's pixel position, while the sound uses the body position
            // in physics units.
            screen_source.TriggerPEMParticle(this.particle_trail, this.owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(this.owner.body.Position, s_fire, s_fire_volume, this.s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
