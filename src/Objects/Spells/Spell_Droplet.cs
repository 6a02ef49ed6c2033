/*
 * A spell that loads its firing and explosion sounds and its trail and explosion particle effects
 * from the owning screen during Setup. When fired, it passes the base readiness and buff check,
 * spawns one Spell_Droplet_Bullet aimed along the owner body's rotation, keeps it in the bullets
 * list and returns the cooldown to wait before the next cast.
 */
using Microsoft.Xna.Framework;
using ProjectMercury;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Collision;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Droplet : Spell
    {
        public Spell_Droplet(Updatable owner, bool setup, int unique_id_override)
            : base(36, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_shoot");
            s_fire_volume = 0.2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/droplet_explode");
            s_explode_volume = 0.25f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/droplet_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/droplet_explode");
        }

        public override float Shoot()
        {
            // When the readiness check fails, no bullet is created and 0 is returned instead of a
            // cooldown.
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            Spell_Droplet_Bullet bullet = new Spell_Droplet_Bullet(this, owner.body.Rotation, -1, null);
            // The bullet is finalized before it joins the bullets list, so the list only ever
            // holds set-up bullets.
            bullet.FinalizeSetup();
            bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }


    }
}
