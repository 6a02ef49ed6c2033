/*
 * Defines a spell that places a buff placer at a point within its range. Component 1 gives the
 * range and component 2 gives the base cooldown. The placer goes into the screen's objects rather
 * than the spell's bullets.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Pacifism : Spell
    {
        public Spell_Pacifism(Updatable owner, bool setup, int unique_id_override) : base(218, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/pacifism_shoot");
            s_fire_volume = 0.15f;

            // The puddle particle is registered to draw under objects.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/pacifism", ParticleDepth.UnderObjects);
        }

        public override float GetCurrentRange()
        {
            return GetComponent(this, 1);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Uses the same component 1 that GetCurrentRange returns, so the placement distance
            // matches the range shown for the spell.
            Vector2 pos = GetInstantCastPosition(GetComponent(this, 1));
            Spell_Pacifism_Buff_Placer a = new Spell_Pacifism_Buff_Placer(this, pos, -1, null);
            a.FinalizeSetup();
            screen_source.objects.Add(a);
            return GetCurrentGlobalCooldown();
        }

        public override float GetCurrentCooldown()
        {
            // The base cooldown is scaled by the owner's cooldown factor, or by 1 when there is no
            // owner; for example, a component of 10 and an owner factor of 0.8 give 8.
            return GetComponent(this, 2) * ((owner == null) ? 1.0f : owner.GetCurrentCooldown());
        }
    }
}
