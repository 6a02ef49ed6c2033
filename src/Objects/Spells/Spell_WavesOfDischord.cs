/*
 * Spell that fires a timed burst of waves. Shoot reads the wave count from component 2 and
 * schedules that many MakeWaves calls in a Script, spread over a window of 5. It adds the Script
 * to the screen objects and returns the global cooldown. Each MakeWaves call creates a
 * Spell_WavesOfDischord_Bullet facing the owner's rotation at that moment, finalizes it and adds
 * it to bullets.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Common;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_WavesOfDischord : Spell
    {
        #region Information
        public Spell_WavesOfDischord(Updatable owner, bool setup, int unique_id_override)
            : base(279, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Setup
        public override void Setup()
        {
            base.Setup();

            #region Sounds
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/bubble_shoot");
            this.s_fire_volume = 0.5f;
            this.s_explode = this.screen_source.RegisterSEMSoundEffect("sfx/spells/bubble_explode");
            this.s_explode_volume = 0.5f;
            #endregion

            #region Particles
            this.particle_trail = this.screen_source.RegisterPEMParticle("particles/xml/waves_of_dischord_trail", ParticleDepth.UnderObjects);
            #endregion
        }
        #endregion

        #region Shoot
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // Rounded so a fractional component still gives a whole number of waves. A result of 0
            // or less schedules nothing, but Shoot still returns the cooldown.
            int wave_amount = uber_Misc.Round(GetComponent(this, 2));

            Script script = new Script();
            for (int i = 0; i < wave_amount; i++)
            {
                // Example: 4 waves give delays 0, 1.25, 2.5 and 3.75, so the first wave starts
                // immediately and the last before 5.
                script.AddFunction(this.MakeWaves, (float)i / ((float)wave_amount) * 5, null, false);
            }

            // The Script only runs once it is in the screen's object list.
            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }

        /// <summary>
        /// The owner's rotation is read when each call runs, not when Shoot ran, so turning during
        /// the burst steers later waves.
        /// </summary>
        private void MakeWaves(RunersTime time, object data)
        {
            // Create the bullet
            Spell_WavesOfDischord_Bullet bullet = new Spell_WavesOfDischord_Bullet(this, this.owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
        }
        #endregion
    }
}
