/*
 * Defines a spell that puts a Spell_Contagion_Buff on its caster through the applies_on_caster
 * list and bursts a particle at the owner when cast. Setup adds the buff only when BuffsNotSetup
 * returns true. Shoot returns 0 when the ready check fails and the global cooldown otherwise.
 */
namespace Runers.Objects.Spells
{
    using Runers.Objects;
    using Runers.Objects.Buffs;
    using Runers.Utilities;

    internal class Spell_Contagion : Spell
    {
        public Spell_Contagion(Updatable owner, bool setup, int unique_id_override) : base(0xc2, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = base.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_shoot");
            this.s_fire_volume = 0.1f;
            // The explode sound is registered through the owner's screen source, unlike the other
            // effects.
            this.s_explode = base.owner.screen_source.RegisterSEMSoundEffect("sfx/spells/magicmissile_explode");
            this.s_explode_volume = 0.1f;
            // The burning_heart particle is stored as particle_trail, but Shoot triggers it once
            // at the owner instead.
            this.particle_trail = base.screen_source.RegisterPEMParticle("particles/xml/burning_heart");
            if (base.BuffsNotSetup())
            {
                this.applies_on_caster.Add(new Spell_Contagion_Buff(this));
            }
        }

        public override float Shoot()
        {
            if (!base.CheckReadyAndApplybuffs(true))
            {
                return 0f;
            }
            base.screen_source.TriggerPEMParticle(this.particle_trail, base.owner.MyPositionInPixels);
            return base.GetCurrentGlobalCooldown();
        }
    }
}
