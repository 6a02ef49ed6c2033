/*
 * Self-buff spell that fires no bullet. Setup queues the Expansion buff on the caster list when
 * BuffsNotSetup passes. Shoot returns 0 when not ready; otherwise it plays the particle at the
 * owner and the fire sound, then returns the global cooldown.
 */
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Expansion : Spell
    {
        public Spell_Expansion(Updatable owner, bool setup, int unique_id_override)
            :base(154, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/expansion_shoot");
            s_fire_volume = (float).1;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/expansion_shoot");

            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Expansion_Buff(this));
            }
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }

    }
}
