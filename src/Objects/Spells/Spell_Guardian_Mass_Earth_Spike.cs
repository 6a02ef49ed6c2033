/*
 * Spell with data 375 that, when ready, places 150 delayed earth spike bullets at random points in
 * the current room and shakes the camera. Setup registers the fire and trigger sounds and the dust
 * particle, which each spike uses when it erupts. Shoot returns 0 whether or not it fired.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics.Contacts;

using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_Mass_Earth_Spike : Spell
    {
        public Spell_Guardian_Mass_Earth_Spike(Updatable owner, bool setup, int unique_id_override):
            base(375, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_shoot");
            s_fire_volume = 0.17f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/earth_spike_trigger");
            s_explode_volume = 0.2f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/earthspike_dust");
        }

        public override float Shoot()
        {
            if (ready == false)
            {
                return 0;
            }

            for (int i = 0; i < 150; i++)
            {
                // Each spike gets its own random room point as its target.
                Vector2 position = screen_source.current_room.RandomPointInRoom();

                Spell_Guardian_Mass_Earth_Spike_Bullet b = new Spell_Guardian_Mass_Earth_Spike_Bullet(this, position, -1, null);
                b.FinalizeSetup();
                // A pause between 0.9 and 1.1 seconds staggers the eruptions so the 150 spikes do
                // not all appear on the same frame.
                b.pause = Globals.RandomFloatBetween(0.9f, 1.1f);
                bullets.Add(b);
            }
            screen_source.TriggerCameraShake(3, 1);
            return 0;
        }
    }
}
