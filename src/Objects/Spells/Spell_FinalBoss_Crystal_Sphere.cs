/*
 * Boss spell that fires a single crystal sphere bullet along the owner's current body rotation.
 * Setup registers fire and explode sounds and an explosion particle. It loads the orb texture into
 * texture1 straight through the content manager, where the sounds are registered with the screen
 * instead.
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
using Krypton;
using Krypton.Lights;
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
    class Spell_FinalBoss_Crystal_Sphere : Spell
    {
        #region Construction

        public Spell_FinalBoss_Crystal_Sphere(Updatable owner, bool setup, int unique_id_override) :
            base(462, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_sphere_shoot");
            s_fire_volume = 0.2f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/crystal_sphere_explode");
            s_explode_volume = 0.4f;

            texture1 = screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/crystal_sphere_orb");

            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/crystal_sphere_explode");
        }

        #endregion

        #region Spell Casting

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;

            // The rotation is passed as the bullet's direction in radians with no spread added, so
            // each cast goes exactly where the owner faces.
            Spell_FinalBoss_Crystal_Sphere_Bullet bullet = new Spell_FinalBoss_Crystal_Sphere_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();
            // The bullet is kept in this spell's bullets list rather than in the screen's objects.
            this.bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
