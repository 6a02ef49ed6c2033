/*
 * Defines the Mystic class spell, built from the ClassMysticMountains master spell entry; Setup
 * registers its firing sound and particles and adds a Mystic buff to the caster.
 */
using Runers.Utilities;
using UberLibrary;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Mystic : Spell
    {
        public Spell_Mystic(Updatable owner, bool setup, int unique_id_override)
            : base((int)Enums.MasterSpellList.ClassMysticMountains, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            s_fire_volume = 0.07f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            // The sound and particles are registered on every Setup call, but the caster buff is
            // added only when BuffsNotSetup() returns true.
            if (BuffsNotSetup())
            {
                applies_on_caster.Add(new Spell_Mystic_Buff(this));
            }
        }
    }
}
