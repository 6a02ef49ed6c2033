/*
 * Defines a spell that, when ready, creates one light sphere bullet heading along its owner's
 * rotation, finalizes it and tracks it in its bullet list. It returns the global cooldown. Setup
 * registers a fire sound, a bounce sound in the s_explode2 slot, and a trail particle.
 */
using Runers.ScreenSystem;
using Runers.Utilities;
using Microsoft.Xna.Framework;

using UberLibrary;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using Runers.Objects.Buffs;
using Microsoft.Xna.Framework.Audio;
using ProjectMercury.Emitters;
using Microsoft.Xna.Framework.Input;

namespace Runers.Objects.Spells
{
    class Spell_LightSphere : Spell
    {
        public Spell_LightSphere(Updatable owner, bool setup, int unique_id_override)
            : base(192, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();

            this.s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/light_sphere_shoot");
            this.s_fire_volume = 0.10f;
            // This setup fills s_explode2 and leaves s_explode unregistered.
            this.s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/light_sphere_bounce");
            this.s_explode_volume = 0.07f;
            this.particle_trail = screen_source.RegisterPEMParticle("particles/xml/light_sphere_trail");
        }
        public override float Shoot()
        {
            // A failed ready check returns 0 and creates no bullet.
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            Spell_LightSphere_Bullet bullet = new Spell_LightSphere_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
}
