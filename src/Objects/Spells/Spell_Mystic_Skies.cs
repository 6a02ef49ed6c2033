/*
 * Spell 35 sets up an air-wave firing sound at low volume, trail and explosion particles, and a
 * buff that it applies to the caster.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Mystic_Skies : Spell
    {
        public Spell_Mystic_Skies(Updatable owner, bool setup, int unique_id_override)
            : base(35, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            // The caster buff is added only while BuffsNotSetup returns true, so running Setup
            // again does not stack extra copies in applies_on_caster.
            if(BuffsNotSetup())
            this.applies_on_caster.Add(new Runers.Objects.Buffs.Spell_Mystic_Skies_Buff(this));
        }
    }
}
