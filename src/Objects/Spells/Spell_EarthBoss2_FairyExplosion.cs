/*
 * Spell that fires eight bullets in a ring around its owner. Setup registers the fire and
 * explosion sounds and the trail and explosion particles, which the bullets reach through their
 * spell. Shoot checks readiness, sends one bullet every 45 degrees with each direction bent by the
 * owner's accuracy, and returns the global cooldown.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Runers.Utilities;
using UberLibrary;

using Runers.ScreenSystem;
using Krypton;
using Krypton.Lights;

using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Collision;

namespace Runers.Objects.Spells
{
    class Spell_EarthBoss2_FairyExplosion : Spell
    {
        public Spell_EarthBoss2_FairyExplosion(Updatable owner, bool setup, int unique_id_override) :
            base(412, owner, setup, unique_id_override)
        {

        }

        public override void Setup()
        {
            base.Setup();
            s_fire = screen_source.RegisterSEMSoundEffect("sfx/spells/splash_shoot");
            s_fire_volume = 0.1f;

            s_explode = screen_source.RegisterSEMSoundEffect("sfx/spells/splash_explode1");
            s_explode2 = screen_source.RegisterSEMSoundEffect("sfx/spells/splash_explode2");
            s_explode_volume = 0.1f;

            particle_trail = screen_source.RegisterPEMParticle("particles/enemies/earthboss2/earthboss2_fairy_explosion_trail");
            particle_explosion = screen_source.RegisterPEMParticle("particles/enemies/earthboss2/earthboss2_fairy_explosion_explosion");
        }

        public override float Shoot()
        {
            // When the spell is not ready, nothing fires and 0 is returned.
            if (!CheckReadyAndApplybuffs())
                return 0;
            screen_source.PlaySEMSoundEffect(owner.body.Position, s_fire, s_fire_volume);

            // One cast-data object is shared by all eight bullets.
            SpellCastData cast_data = CreateSpellCastData();

            for (int i = 0; i < 8; i++)
            {
                Spell_EarthBoss2_FairyExplosion_Bullet bullet = new Spell_EarthBoss2_FairyExplosion_Bullet(this, 0.0f, -1, cast_data);
                // This is the unit vector for i * 45 degrees; for example, i = 2 gives (cos 90°,
                // sin 90°) = (0, 1).
                Vector2 modified_direction = new Vector2((float)Math.Cos(MathHelper.ToRadians(i * 45)), (float)Math.Sin(MathHelper.ToRadians(i * 45)));

                bullet.direction = owner.ApplyAccuracy(modified_direction, owner.GetCurrentAccuracy());
                // The rotation comes from the final, accuracy-adjusted direction, since the
                // constructor was only given 0.
                bullet.body.Rotation = UberLibrary.uber_Misc.GetRadiansBetweenPoints(Vector2.Zero, bullet.direction);
                // Finalizing comes only after direction and rotation are set.
                bullet.FinalizeSetup();

                bullets.Add(bullet);
            }
            return GetCurrentGlobalCooldown();
        }
    }
}
