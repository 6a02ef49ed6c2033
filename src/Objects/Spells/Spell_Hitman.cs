/*
 * A spell whose Setup loads an air-wave firing sound and trail and explosion particles, and also
 * adds a Spell_Hitman_Buff to the effects applied to the caster. It sets no explosion sound and
 * does not override Shoot, so casting is left to Spell.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Hitman : Spell
    {
        public Spell_Hitman(Updatable owner, bool setup, int unique_id_override)
            : base(0, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/air_wave_shoot");
            // Only the firing volume is set here, because this spell has no explosion sound.
            s_fire_volume = 0.07f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/airwave_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/airwave_explode");

            // The caster buff is added only while BuffsNotSetup reports true, so the list gets no
            // second copy from this line once the buffs are in place.
            if (BuffsNotSetup())
                applies_on_caster.Add(new Runers.Objects.Buffs.Spell_Hitman_Buff(this));
             
        }
    }
}
