/*
 * A sprint spell that puts its own buff on the caster. Setup registers the dash sound and adds the
 * buff to the caster list. Shoot checks readiness through CheckReadyAndApplybuffs, shows a
 * particle trail and plays the sound at the owner, then returns the global cooldown.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Runers.Utilities;
using Krypton.Lights;
using Krypton;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Sprint : Spell
    {
        public Spell_Sprint(Updatable owner, bool setup, int unique_id_override) : base((int)Utilities.Enums.MasterSpellList.Sprint, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dash");
            s_fire_volume = 0.1f;
            // The buff is added only when BuffsNotSetup returns true, which keeps the caster list
            // from holding a second copy.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Sprint_Buff(this));
            }
        }

        public override float Shoot()
        {
            // Returning 0 cooldown signals to the caller that nothing was cast.
            if (!CheckReadyAndApplybuffs(true)) return 0f;

            screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
          
            return GetCurrentGlobalCooldown();
        }
    }
}
