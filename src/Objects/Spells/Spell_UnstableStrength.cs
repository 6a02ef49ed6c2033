/*
 * Implements a self-cast spell whose caster list holds one UnstableStrength buff, the buff whose
 * damage is rerolled within a range. A cast runs the shared ready-and-apply check and then plays a
 * particle and a sound at the owner.
 */
using Runers.Objects.Buffs;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Krypton;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_UnstableStrength : Spell
    {
        public Spell_UnstableStrength(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.UnstableStrength, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/unstable_strength");
            s_fire_volume = 0.1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/unstable_strength");
            // The buff is added only when BuffsNotSetup reports true. Its constructor takes this
            // spell as its source.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_UnstableStrength_Buff(this));
            }
        }
        public override float Shoot()
        {
            //First and foremost!
            if (CheckReadyAndApplybuffs(true))
            {
                screen_source.TriggerPEMParticle(particle_trail, owner.MyPositionInPixels);
                screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
                // Returns the global cooldown after a cast, and 0 otherwise.
                return GetCurrentGlobalCooldown();
            }
            return 0.0f;
        }
    }
}
