/*
 * Defines the freezing rain spell. Setup registers its sound and its cloud and puddle particles,
 * and each cast drops a freezing rain buff placer into the screen's objects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_FreezingRain : Spell
    {
        public Spell_FreezingRain(Updatable owner, bool setup, int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.FreezingRain, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/freezing_rain_cloud", ScreenSystem.ParticleDepth.UnderObjects);
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/freezing_rain_puddle", ScreenSystem.ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // A failed readiness check returns 0 instead of a cooldown.
            if (!CheckReadyAndApplybuffs(true)) return 0;

            Spell_FreezingRain_Buff_Placer new_puffin = new Spell_FreezingRain_Buff_Placer(this, owner.body.Rotation, -1, null);
            new_puffin.FinalizeSetup();
            screen_source.objects.Add(new_puffin);

            // A successful cast reports the global cooldown; the placer follows the owner's facing
            // and lives in the screen list, not in the spell's bullets.
            return GetCurrentGlobalCooldown();
        }
    }
}
