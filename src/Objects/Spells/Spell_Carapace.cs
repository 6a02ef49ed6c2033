/*
 * Setup registers the cast sound and particle and puts the buff on the caster list. Shoot runs the
 * readiness check, then shows the effect at the owner and returns the global cooldown.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    /// <summary>
    /// Hardens the caster's shell: the cast applies the Carapace buff to the caster. Component 1
    /// is the cooldown.
    /// </summary>
    class Spell_Carapace : Spell
    {
        public Spell_Carapace(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.Carapace, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/meditate_explode");
            s_fire_volume = 0.1f;
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/meditate_shoot");

            // The buff is added only when BuffsNotSetup() returns true.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Carapace_Buff(this));
            }
        }

        public override float Shoot()
        {
            // A failed check returns 0 and plays no effect.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            screen_source.TriggerPEMParticle(particle_explosion, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // With component 1 at 10 and an owner factor of 0.8 this gives 8; with no owner the
            // factor is 1, giving 10.
            return GetComponent(this, 1) * (owner == null ? 1 : owner.GetCurrentCooldown());
        }
    }
}
