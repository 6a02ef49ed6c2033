/*
 * Fires a single projectile in the caster's facing direction. Setup registers the cast and hit
 * sounds and the trail and hit particles, which the spell keeps for its bullets. Shoot checks
 * readiness, builds one bullet, finalizes it and tracks it in the spell's bullets list.
 */
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using FarseerPhysics.SamplesFramework;
using ProjectMercury.Emitters;
using Runers.Utilities;
using Runers.ScreenSystem;

namespace Runers.Objects.Spells
{
    class Spell_Hasty_Glow : Spell
    {
        public Spell_Hasty_Glow(Updatable owner, bool setup, int unique_id_override) : base(93, owner, setup, unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();
            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/hasty_glow_shoot");
            this.s_fire_volume = 0.08f;
            this.s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/hasty_glow_explode");
            this.s_explode_volume = 0.11f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/hasty_glow_trail");
            this.particle_explosion = screen_source.RegisterPEMParticle("particles/xml/hasty_glow_explode");
        }

        /// <summary>
        /// Returns 0 without firing when not ready; otherwise it returns the global cooldown.
        /// </summary>
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0;

            // The bullet gets the owner's current body rotation. It gets no unique id override
            // (-1) and no cast data (null).
            Spell_Hasty_Glow_Bullet bullet = new Spell_Hasty_Glow_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }
    }
}
