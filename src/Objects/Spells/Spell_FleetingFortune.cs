/*
 * Spell 320 registers a firing sound and an under-object puddle particle; each ready cast spawns
 * one Fleeting Fortune bullet into the screen's object list and returns the global cooldown.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FleetingFortune : Spell
    {
        #region variables
        #endregion variables

        #region setup
        public Spell_FleetingFortune(Updatable owner, bool setup, int unique_id_override) : base(320, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/fleeting_fortune");
            s_fire_volume = 0.1f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/fleeting_fortune", ParticleDepth.UnderObjects);
        }
        #endregion setup

        #region update

        #endregion update

        public override float Shoot()
        {
            // When the spell is not ready, nothing is spawned and 0 is returned instead of a
            // cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0.0f;

            Spell_FleetingFortune_Bullet b = new Spell_FleetingFortune_Bullet(this, -1, null);
            b.FinalizeSetup();
            // The bullet goes to the screen's object list rather than this spell's bullets list.
            screen_source.objects.Add(b);
            return GetCurrentGlobalCooldown();
        }
    }
}
