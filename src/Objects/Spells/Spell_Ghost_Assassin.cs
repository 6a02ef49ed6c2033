/*
 * Configures spell data 1. Setup registers the firing sound and the trail and explosion particles,
 * and attaches Spell_Ghost_Assassin_Buff to the caster. Casting itself is left to the base Spell.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Runers.Objects.Buffs;


namespace Runers.Objects.Spells
{
    class Spell_Ghost_Assassin : Spell
    {
        public Spell_Ghost_Assassin(Updatable owner, bool setup, int unique_id_override)
            : base(1, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            this.s_fire_volume = 0.07f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            // The BuffsNotSetup guard keeps repeated Setup calls from adding a second caster buff.
            if(this.BuffsNotSetup()==true)
            {
                this.applies_on_caster.Add(new Spell_Ghost_Assassin_Buff(this));
            }
        }
    }
}
