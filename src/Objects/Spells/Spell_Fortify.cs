/*
 * Self-cast spell. Setup attaches a buff and a debuff to the caster once and gives the first
 * caster buff a puddle particle drawn under objects. Shoot, when ready, only plays the sound and
 * returns the global cooldown.
 */
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    internal class Spell_Fortify : Spell
    {
        public Spell_Fortify(Updatable owner, bool setup, int unique_id_override)
            : base(244, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fortify");
            s_fire_volume = 0.1f;
            #region buffs

            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Fortify_Buff(this, -1));
                applies_on_caster.Add(new Buffs.Spell_Fortify_Debuff(this, -1));
            }
            // This runs on every Setup, even when BuffsNotSetup is false, so the particle is set
            // again each time. The Count check guards the index on an empty list, and index 0 is
            // the Spell_Fortify_Buff when the list was filled here.
            if (applies_on_caster.Count > 0)
                applies_on_caster[0].SetParticle(screen_source.RegisterPEMParticle("particles/xml/fortify_puddle", ParticleDepth.UnderObjects));

            #endregion

        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);

            return GetCurrentGlobalCooldown();
        }
    }
}
