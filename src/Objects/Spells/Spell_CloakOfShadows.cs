/*
 * Self-cast spell with no bullet. Setup registers one sound and one particle and adds its caster
 * buff once. Shoot, if the readiness check passes, bursts that particle and plays the sound at the
 * owner, then returns the global cooldown.
 */
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_CloakOfShadows : Spell
    {
        public Spell_CloakOfShadows(Updatable owner, bool setup, int unique_id_override)
            : base(265, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/cloak_of_shadows");
            s_fire_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/cloak_of_shadows");

            #region buffs

            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_CloakOfShadows_Buff(this));
            }

            #endregion

        }

        public override float Shoot()
        {
            // A failed check returns 0 and skips the particle and sound.
            if (!CheckReadyAndApplybuffs())
                return 0;

            // particle_trail is used here as a one-shot burst at the owner's position.
            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();




        }

    }
}
