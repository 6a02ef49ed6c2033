/*
 * A spell that fires three light spheres in a fan: one along the owner's facing and one 20 degrees
 * to either side. Setup registers the shoot and bounce sounds and the trail particle. Shoot
 * returns the global cooldown, or 0 with nothing fired when the spell is not ready.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using ProjectMercury;
using Runers.Objects;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_Triple_LightSphere : Spell
    {
        public Spell_FallenPaladins_Triple_LightSphere(Updatable owner,
                                           bool setup,
                                           int unique_id_override)
            : base((int)Utilities.Enums.MasterSpellList.FallenPaladinsTripleLightSphere,
                   owner,
                   setup,
                   unique_id_override)
        {
        }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/light_sphere_shoot");
            s_fire_volume = .1f;
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/light_sphere_bounce");
            s_explode_volume = .1f;
            // The trail effect registered for the spheres.
            particle_trail = screen_source.RegisterPEMParticle("particles/xml/light_sphere_trail");
        }

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
                return 0;

            // Pew Pew
            Spell_FallenPaladins_Triple_LightSphere_Bullet a = new Spell_FallenPaladins_Triple_LightSphere_Bullet(this, owner.body.Rotation, -1, null);
            a.FinalizeSetup();
            // The side bullets take the centre bullet's unique_instance_id, read only after
            // a.FinalizeSetup, so all three share one id. With a facing of 0, b aims at about
            // 0.349 rad and c at about -0.349 rad.
            Spell_FallenPaladins_Triple_LightSphere_Bullet b = new Spell_FallenPaladins_Triple_LightSphere_Bullet(this, owner.body.Rotation + MathHelper.ToRadians(20f), a.unique_instance_id, null);
            b.FinalizeSetup();
            Spell_FallenPaladins_Triple_LightSphere_Bullet c = new Spell_FallenPaladins_Triple_LightSphere_Bullet(this, owner.body.Rotation - MathHelper.ToRadians(20f), a.unique_instance_id, null);
            c.FinalizeSetup();
            // All three go into the spell's own bullets list rather than straight into the screen
            // objects.
            bullets.Add(a);
            bullets.Add(b);
            bullets.Add(c);

            return GetCurrentGlobalCooldown();
        }
    }
}
