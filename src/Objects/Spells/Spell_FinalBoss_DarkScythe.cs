/*
 * Boss spell that fires one Spell_DarkScythe_Bullet per cast, aimed at the owner's rotation plus a
 * random offset. Setup registers a quiet fire sound at 0.06 and an explode sound. It also
 * registers an explosion particle and a trail particle drawn under objects.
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
    class Spell_FinalBoss_DarkScythe : Spell
    {
        #region Construction

        public Spell_FinalBoss_DarkScythe(Updatable owner, bool setup, int unique_id_override) :
            base(465, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_scythe_shoot");
            s_fire_volume = 0.06f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/dark_scythe_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/dark_scythe_trail", ParticleDepth.UnderObjects);
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/dark_scythe_explode");
        }

        #endregion

        #region Spell Casting

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;

            // The offset lies between -1.1 and 1.1 radians, about 63 degrees either side. Casts
            // therefore spread over a cone about 2.2 radians, or 126 degrees, wide around the
            // facing.
            Spell_DarkScythe_Bullet bullet = new Spell_DarkScythe_Bullet(this, owner.body.Rotation + Globals.RandomFloatBetween(-1.1f, 1.1f), -1, null);
            bullet.FinalizeSetup();
            this.bullets.Add(bullet);

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
