/*
 * Spell that fires one Spell_Wish_Bullet per successful cast, in the owner's facing direction.
 * Setup registers fire and explode sounds and the trail, explosion and puddle particles, with the
 * puddle drawn under objects. Shoot plays the fire sound, finalizes the bullet, tracks it in
 * bullets and returns the global cooldown.
 */
using Runers.Utilities;
using Microsoft.Xna.Framework;
using ProjectMercury.Renderers;
using ProjectMercury.Emitters;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_Wish : Spell
    {
        #region Information
        public Spell_Wish(Updatable owner, bool setup, int unique_id_override)
            : base(155, owner, setup, unique_id_override)
        {
        }
        #endregion

        #region Setup
        public override void Setup()
        {
            base.Setup();

            #region Sounds
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wish_shoot");
            this.s_fire_volume = 0.07f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wish_explode");
            this.s_explode_volume = 0.03f;
            #endregion

            #region Particles
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/wish_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/wish_explode");
            this.particle_placer_puddle = screen_source.RegisterPEMParticle("particles/xml/wish_puddle", Runers.ScreenSystem.ParticleDepth.UnderObjects);
            #endregion
        }
        #endregion

        #region Shoot
        public override float Shoot()
        {
            // When CheckReadyAndApplybuffs fails, Shoot returns 0 before any sound or bullet.
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The fire sound plays at the owner; no sound cooldown argument is passed here.
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

            // Create bullet
            Spell_Wish_Bullet bullet = new Spell_Wish_Bullet(this, owner.body.Rotation, -1, null);
            // The bullet is finalized before it is added to bullets, matching the other spells
            // here.
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
        #endregion
    }
}
