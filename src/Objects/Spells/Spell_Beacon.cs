/*
 * Places a beacon at a point within range and, after a short build-up of particle bursts, fires
 * three bullets from it along the line toward the owner. Shoot computes the position and cast data
 * once and hands two closures to a Script that the screen runs over time.
 */
using Runers.Utilities;
using ProjectMercury.Emitters;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using ProjectMercury;
using Microsoft.Xna.Framework;
using misc = UberLibrary.uber_Misc;

namespace Runers.Objects.Spells
{
    class Spell_Beacon : Spell
    {
        /// <summary>
        /// Handle of the registered beacon particle, triggered at the cast point by both scripted
        /// steps.
        /// </summary>
        int beaconParticle;


        public Spell_Beacon(Updatable owner, bool setup, int unique_id_override)
            :base(157,owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/current_shoot");
            s_fire_volume = .1f;
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/current_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/current_explosion");
            beaconParticle = screen_source.RegisterPEMParticle("particles/xml/beacon_object");
        }

        /// <summary>
        /// Range equals component 0, the same value Shoot uses to place the beacon.
        /// </summary>
        public override float GetCurrentRange()
        {
            return GetComponent(this, 0);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // The closures capture this position and cast data, so each delayed bullet uses the
            // values from the moment of casting.
            Vector2 castPosition = GetInstantCastPosition(GetComponent(this, 0));
            SpellCastData cast_data = CreateSpellCastData();

            ScriptFunction fireAt1 = new ScriptFunction(
            (RunersTime timer, object data) =>
            {
                screen_source.TriggerPEMParticle(beaconParticle, ConvertUnits.ToDisplayUnits(castPosition));
                // The owner may have lost its body by the time a delayed step runs; in that case
                // the particle still shows but no bullet is fired.
                if (owner.body == null)
                    return;
                Spell_Beacon_Bullet bullet = new Spell_Beacon_Bullet(this, misc.GetRadiansBetweenPoints(castPosition, owner.body.Position), -1, castPosition, cast_data);
                bullet.FinalizeSetup();
                bullets.Add(bullet);
            });
            ScriptFunction fireAt2 = new ScriptFunction(
            (RunersTime timer, object data) =>
            {
                screen_source.TriggerPEMParticle(beaconParticle, ConvertUnits.ToDisplayUnits(castPosition));
            });

            Script script = new Script();
            // Seven particle-only steps run at offsets 0.0 to 0.6, then three steps at 0.7, 0.8
            // and 0.9 each fire one bullet.
            script.AddFunction(fireAt2, 0.0f);
            script.AddFunction(fireAt2, 0.1f);
            script.AddFunction(fireAt2, 0.2f);
            script.AddFunction(fireAt2, 0.3f);
            script.AddFunction(fireAt2, 0.4f);
            script.AddFunction(fireAt2, 0.5f);
            script.AddFunction(fireAt2, 0.6f);
            script.AddFunction(fireAt1, 0.7f);
            script.AddFunction(fireAt1, 0.8f);
            script.AddFunction(fireAt1, 0.9f);

            // Adding the script to the screen's objects is what makes the steps run.
            screen_source.objects.Add(script);

            return GetCurrentGlobalCooldown();
        }
    }
}
