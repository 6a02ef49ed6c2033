/*
 * Casting Harting's radiance plays its sound and creates a radiance buff placer. The placer is
 * added to the screen's objects, not to the spell's bullets. Setup registers the puddle particle
 * to draw under objects.
 */
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;

namespace Runers.Objects.Spells
{
    class Spell_HartingsRadiance : Spell
    {
        #region Constructors
        public Spell_HartingsRadiance(Updatable owner, bool setup, int unique_id_override)
            : base(266, owner, setup, unique_id_override) { }
        #endregion

        #region Vitals methods
        public override void Setup()
        {
            base.Setup();
            this.s_fire = this.screen_source.RegisterSEMSoundEffect("sfx/spells/hartings_radiance");
            this.s_fire_volume = 0.1f;
            this.particle_placer_puddle = this.screen_source.RegisterPEMParticle("particles/xml/hartings_radiance", ParticleDepth.UnderObjects);
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0f;

            // This sound is played with a cooldown of 0.
            this.screen_source.PlaySEMSoundEffect(this.owner.body.Position, this.s_fire, this.s_fire_volume, 0);
            Spell_HartingsRadiance_Buff_Placer r = new Spell_HartingsRadiance_Buff_Placer(this, -1, null);
            // The placer is finalized before it joins the screen's object list.
            r.FinalizeSetup();

            screen_source.objects.Add(r);
            return this.GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
