/*
 * Casts spell slot 386 by placing a Hartings Radiance buff placer into the screen's object list.
 * Setup registers the sound and the puddle particle, and Shoot gates on readiness before doing
 * anything.
 */
using Runers.Utilities;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_HartingsRadiance: Spell
    {
        public Spell_FallenPaladins_HartingsRadiance(Updatable owner, bool setup, int unique_id_override)
            :base(386, owner, setup, unique_id_override)
        {
        }
        public override void Setup()
        {
            base.Setup();

            //Sound Effects and particles
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hartings_radiance");

            s_fire_volume = 0.1f;

            particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/hartings_radiance", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            // When the spell is not ready, nothing is placed and no sound plays.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0f;
            }
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume, 0);
           
            // The placer goes into screen_source.objects, not the spell's bullets list, so it is
            // updated with the screen's objects.
            Spell_FallenPaladins_HartingsRadiance_Buff_Placer b = new Spell_FallenPaladins_HartingsRadiance_Buff_Placer(this, -1, null);
            b.FinalizeSetup();
            screen_source.objects.Add(b);          
            
            // Returned as the global cooldown for a successful cast.
            return GetCurrentGlobalCooldown();
        }
    }
}
