/*
 * Boss spell that fires eight bullets in a ring at 45-degree steps. Each direction is passed
 * through the owner's accuracy, so the ring can scatter. All eight share one SpellCastData made at
 * cast time. Each bullet is built with a 0 angle, then given its direction and a matching body
 * rotation before FinalizeSetup.
 */
using System;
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
    class Spell_FinalBoss_WispySplash : Spell
    {
        #region Construction

        public Spell_FinalBoss_WispySplash(Updatable owner, bool setup, int unique_id_override) :
            base(472, owner, setup, unique_id_override)
        { }

        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/wispy_wonder_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/wispy_wonder_explode");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/xml/wispy_wonder_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/xml/wispy_wonder_explosion");
        }

        #endregion

        #region Spell Casting
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs())
                return 0f;
            screen_source.PlaySEMSoundEffect(owner.body.Position, this.s_fire, this.s_fire_volume);
            SpellCastData cast_data = this.CreateSpellCastData();
            for (int i = 0; i < 8; i++)
            {
                Spell_FinalBoss_WispySplash_Bullet bullet = new Spell_FinalBoss_WispySplash_Bullet(this, 0, -1, cast_data);
                // The angle i * 45 degrees becomes a unit vector. For example, i = 2 gives 90
                // degrees, which is roughly (0, 1).
                Vector2 startDirection = new Vector2((float)Math.Cos(MathHelper.ToRadians((float)i * 45)), (float)Math.Sin(MathHelper.ToRadians((float)i*45)));
                // Accuracy is applied to each bullet separately, using the owner's current
                // accuracy.
                bullet.direction = owner.ApplyAccuracy(startDirection, owner.GetCurrentAccuracy());
                // The rotation is recomputed from the final direction, so the body faces the way
                // the bullet will travel after accuracy.
                bullet.body.Rotation = uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, bullet.direction);
                bullet.FinalizeSetup();
                this.bullets.Add(bullet);
            }
            return GetCurrentGlobalCooldown();
        }

        #endregion
    }
}
