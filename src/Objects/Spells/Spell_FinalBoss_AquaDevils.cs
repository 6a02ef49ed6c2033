/*
 * Boss spell that fires a ring of droplet bullets spaced evenly around the full circle, with the
 * count taken from spell component 1. Setup registers the explode sound from the same asset as the
 * fire sound at a lower pitch. The trail particle is drawn under objects.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Collision;
using UberLibrary;
using Runers;
using Runers.Framework;
using Runers.Utilities;
using Runers.ScreenSystem;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_AquaDevils : Spell
    {
        #region Construction

        public Spell_FinalBoss_AquaDevils(Updatable owner, bool setup, int unique_id_override) :
            base(463, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_explode_volume = 0.1f;
            s_explode_pitch = -0.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/aqua_devils_shoot", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/aqua_devils_explode");
        }

        #endregion

        #region Spell Casting

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;

            // The component is rounded to a whole count. A count of 0 skips the loop, so no
            // sound-free division happens and only the fire sound plays.
            int drop_count = uber_Misc.Round(GetComponent(this, 1));

            for (int i = 0; i < drop_count; i++)
            {
                // 360 / drop_count is integer division, so the step is whole degrees. With 8 drops
                // the bullets leave at 0, 45, 90 and so on up to 315 degrees.
                Spell_FinalBoss_AquaDevils_Bullet bullet = new Spell_FinalBoss_AquaDevils_Bullet(this, MathHelper.ToRadians(360 / drop_count * i), -1, null);
                bullet.FinalizeSetup();
                this.bullets.Add(bullet);
            }

            // The sound plays once per cast, not once per droplet.
            screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_fire, this.s_fire_volume);

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
