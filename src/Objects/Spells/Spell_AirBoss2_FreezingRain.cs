/*
 * Defines the freezing-rain spell. Setup registers its fire sound and two particles drawn under
 * objects. Each successful Shoot spawns one cloud placer aimed along the owner's rotation.
 */
using UberLibrary;
using Runers.Objects;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using System.Xml.Serialization;
using ProjectMercury.Emitters;
using Runers.ScreenSystem;


namespace Runers.Objects.Spells
{
    class Spell_AirBoss2_FreezingRain : Spell
    {
        public Spell_AirBoss2_FreezingRain(Updatable owner, bool setup, int unique_id_override) : base(439, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/sandstorm_shoot");
            s_fire_volume = 0.25f;
            // The placers read these through spell_source: the cloud placer emits
            // particle_placer_puddle, and each puddle emits particle_trail2.
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/freezing_rain_cloud", ParticleDepth.UnderObjects);
            particle_trail2 = screen_source.RegisterPEMParticle("particles/xml/freezing_rain_puddle", ParticleDepth.UnderObjects);
        }
        public override float Shoot()
        {
            // If the readiness check fails, nothing spawns and 0 is returned instead of the global
            // cooldown.
            if (!CheckReadyAndApplybuffs(true)) return 0;
            Spell_AirBoss2_FreezingRain_Buff_Placer sp = new Spell_AirBoss2_FreezingRain_Buff_Placer(this, this.owner.body.Rotation, -1, null);
            sp.FinalizeSetup();
            screen_source.objects.Add(sp);
            return GetCurrentGlobalCooldown();
        }
    }
}
