/*
 * A boss spell that scatters cloud buff placers at random points in the room. Shoot spawns as many
 * placers as component 2 of the spell gives, adds each to the screen's objects, plays the cast
 * sound at the caster and returns the global cooldown. The placers read the second sound and both
 * particles registered in Setup from this spell.
 */
using FarseerPhysics.Dynamics;
using Runers.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace Runers.Objects.Spells
{
    //Spell_AirBoss1_Clouds
    class Spell_AirBoss1_Clouds : Spell
    {
        public Spell_AirBoss1_Clouds(Updatable owner, bool setup, int unique_id_override)
            : base(425, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/nacreouss_clouds_shoot");
            s_fire_volume = 0.12f;

            s_fire2 = screen_source.RegisterSEMSoundEffect("sfx/spells/nacreouss_clouds_trigger");
            s_fire2_volume = 0.05f;
            s_fire2_cooldown = 1;

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/enemies/airboss1/nacreous_clouds", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/nacreouss_clouds_trigger");
        }

        public override float Shoot()
        {
            // When the ready check fails, nothing spawns and 0 is returned.
            if (!CheckReadyAndApplybuffs(true)) return 0f;

            // If the rounded count is 0 or less the loop spawns nothing, yet the sound still plays
            // and the cooldown is still returned.
            int spawn_number = uber_Misc.Round(GetComponent(this, 2));

            for(int i = 0; i < spawn_number; i++)
            {
                Spell_AirBoss1_Clouds_BuffPlacer new_bullet
                = new Spell_AirBoss1_Clouds_BuffPlacer(this, screen_source.current_room.RandomPointInRoom(), -1, null);
                new_bullet.FinalizeSetup();
                // Placers go into screen_source.objects, not into this spell's bullets list.
                screen_source.objects.Add(new_bullet);
            }

            screen_source.PlaySEMSoundEffect(owner.body.Position,
                        s_fire, s_fire_volume, s_fire_cooldown);
            
            return GetCurrentGlobalCooldown();
        }
    }
}
