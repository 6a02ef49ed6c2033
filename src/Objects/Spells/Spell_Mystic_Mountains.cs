/*
 * Registers the fire sound and the trail and explosion particles for spell data 33. It adds a
 * Mystic Mountains buff to the caster-applied buffs, but only when BuffsNotSetup reports that
 * buffs are not yet set up.
 */
using Runers.Objects;
using UberLibrary;
using Runers.Objects.Spells;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_Mystic_Mountains : Spell
    {

        public Spell_Mystic_Mountains(Updatable owner, bool setup, int unique_id_override) : base(33, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            // Only the fire sound is registered here; no explode sound is set in this setup.
            s_fire_volume = 0.07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            // This guard keeps the caster buff from being added again when the check says buffs
            // are already set up.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Objects.Buffs.Spell_Mystic_Mountains_Buff(this));
            }
        }
    }
}
