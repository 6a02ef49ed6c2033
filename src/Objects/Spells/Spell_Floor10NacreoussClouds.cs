/*
 * Scatters nacreous-cloud buff placers at independent random points in the current room each time
 * the spell is ready, then plays the fire sound at the owner. The number of placers comes from
 * component 2 of the spell, rounded to an int. The placers go into screen_source.objects rather
 * than bullets. Setup registers a second sound handle with its own cooldown and a trigger particle
 * alongside the puddle particle.
 */
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    internal class Spell_Floor10NacreoussClouds : Spell
    {
        public Spell_Floor10NacreoussClouds(Updatable owner, bool setup, int unique_id_override)
            : base(460, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            //sounds
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/nacreouss_clouds_shoot");
            s_fire_volume = .12f;

            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/nacreouss_clouds_trigger");
            s_fire2_volume = .05f;
            s_fire2_cooldown = 1;

            //particles
            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/nacreouss_clouds", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/nacreouss_clouds_trigger");
        }

        public override float Shoot()
        {
            //check if we're ready to shoot and apply buffs to the numberOfBullets and bullet_speed variable
            if (CheckReadyAndApplybuffs() == false) return 0;

            // Example: a component value of 3 gives 3 placers; a value that rounds to 0 or less
            // places none, yet the sound still plays and the cooldown is returned.
            int numberOfDraconiumSpheres = UberLibrary.uber_Misc.Round(GetComponent(this, 2));

            for (int i = 0; i < numberOfDraconiumSpheres; i++)
            {
                // Each placer draws its own random room point, so placers may overlap.
                Spell_Floor10NacreoussClouds_Buff_Placer placer = new Spell_Floor10NacreoussClouds_Buff_Placer(this, screen_source.current_room.RandomPointInRoom(), -1, null);
                placer.FinalizeSetup();
                screen_source.objects.Add(placer);
            }

            // Needs owner.body, since the sound is placed at its position.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, s_fire_cooldown);
            return GetCurrentGlobalCooldown();
        }
    }
}
