/*
 * Boss spell that fires a fan of eleven Spell_Zorphans_Grasp_Bullet shots centred on the owner's
 * facing. Setup registers the fire and explode sounds, with the explode sound lowered in pitch. It
 * also registers trail and explosion particles.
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
    class Spell_FinalBoss_Zorphans_Grasp : Spell
    {
        #region Construction

        public Spell_FinalBoss_Zorphans_Grasp(Updatable owner, bool setup, int unique_id_override) :
            base(473, owner, setup, unique_id_override) { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/zorphans_grasp_shoot");
            s_fire_volume = 0.1f;
            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/zorphans_grasp_explode");
            s_explode_volume = 0.1f;
            s_explode_pitch = -0.5f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/zorphans_grasp_shoot");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/zorphans_grasp_explode");
        }

        #endregion

        #region Spell Casting

        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(false))
                return 0f;

            SpellCastData cast_data = CreateSpellCastData();

            // The loop runs from i = 0 to 10 inclusive, giving eleven bullets at rotation - 1 +
            // 0.2i radians. That spans -1.0 to +1.0 around the facing in 0.2 steps, and i = 5 is
            // the shot straight ahead.
            for (int i = 0; i <= 10; i++)
            {
                // Each bullet is built with null cast data and -1.
                Spell_Zorphans_Grasp_Bullet bullet = new Spell_Zorphans_Grasp_Bullet(this, owner.body.Rotation - 1 + i * 0.2f, -1, null);
                bullet.FinalizeSetup();
                this.bullets.Add(bullet);
            }

            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
