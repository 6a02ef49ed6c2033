/*
 * Casts Wizard Mind, whose only effect is a caster buff applied through CheckReadyAndApplybuffs.
 */
using Microsoft.Xna.Framework;
using Runers.Utilities;
using FarseerPhysics.Dynamics;

namespace Runers.Objects.Spells
{
    class Spell_Wizard_Mind : Spell
    {
        public Spell_Wizard_Mind(Updatable owner, bool setup, int unique_id_override)
            : base(27, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            this.s_fire_volume = .07f;

            // The caster buff is registered only once, even if Setup runs again.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Buffs.Spell_Wizard_Mind_Buff(this));
            }
        }

        public override float Shoot()
        {
            // All the effect happens inside this check. After it, Shoot only reports the global
            // cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            return GetCurrentGlobalCooldown();
        }
    }
}
