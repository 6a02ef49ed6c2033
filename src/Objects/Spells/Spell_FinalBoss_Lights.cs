/*
 * Defines two final-boss spells and the bullet of one of them. The light sphere spell fires one
 * bullet along the owner's rotation. That bullet bounces off walls, lands at most one hit per .5
 * across all victims, tops up its speed when it slows and turns to face its velocity. The nova
 * spell fires 16 token bullets spread evenly around the owner. Both Shoot methods return 0 when
 * CheckReadyAndApplybuffs fails and the current global cooldown otherwise.
 */
using System;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton.Lights;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FinalBoss_LightSphere : Spell
    {
        public Spell_FinalBoss_LightSphere(Updatable owner, bool setup, int unique_id_override)
            : base(511, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/light_sphere_shoot");
            s_fire_volume = .1f;

            // s_explode2 is the wall-bounce sound the bullet plays; it shares volume and cooldown
            // with the hit sound.
            s_explode2 = screen_source.RegisterSEMSoundEffect(@"sfx/spells/light_sphere_bounce");
            s_explode_volume = .07f;
            s_explode_cooldown = 2;

            particle_trail = screen_source.RegisterPEMParticle(@"particles/xml/light_sphere_trail");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // The bullet's direction is the owner's current body rotation. FinalizeSetup follows
            // construction, and the bullet is added to bullets so the spell tracks it.
            Spell_FinalBoss_LightSphere_Bullet bullet = new Spell_FinalBoss_LightSphere_Bullet(this, owner.body.Rotation, -1, null);
            bullet.FinalizeSetup();

            bullets.Add(bullet);
            return GetCurrentGlobalCooldown();
        }
    }
    class Spell_FinalBoss_LightSphere_Bullet : Bullet
    {
        TimeSpan last_hit_time = TimeSpan.Zero;

        public Spell_FinalBoss_LightSphere_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(411, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            // Restitution of .5 lets the body rebound off walls instead of stopping dead.
            body.Restitution = .5f;
            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            LoadLight(screen_source, screen_source.mLightTexture, 20f, Color.WhiteSmoke, 2f, 2, ShadowType.Illuminated, true, true);

            // The light may fail to load, so expire_period is set only when it exists.
            if (light != null)
            {
                light.expire_period = .04f;
            }

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
        }
       public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Victims other than category 9 never collide physically: false is returned whether or
            // not a hit lands, so the bullet passes through them. A hit needs .5 since this
            // bullet's last hit. A successful OnHit restarts that timer and takes this bullet off
            // the victim's recently-hit list so it can hit that victim again later.
            if (StandardBulletCollisionVictimCheck(b) && b.CollisionCategories != Category.Cat9)
            {
                Updatable updatable = b.Body.UserData as Updatable;

                if (uber_Misc.has_time_expired(.5f, last_hit_time, screen_source.time))
                {
                    if (updatable.OnHit(this))
                    {
                        last_hit_time = screen_source.time.gameTime;
                        updatable.RemoveFromRecentlyHitBy(unique_instance_id);
                        if (body != null)
                        {
                            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                        }
                    }
                }
                return false;

            }
            else if (StandardBulletCollisionWallCheck(b, true) || FixtureInCategories(b, Category.Cat9))
            {
                // Walls and category 9 return true, so Farseer resolves the contact and the body
                // bounces, with the bounce sound.
                screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode2, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                return true;
            }
            return false;

        }
        public override void Update(RunersTime time)
        {
            base.Update(time);

            // When the speed falls below base_bullet_speed / 5.4, a force of base_bullet_speed /
            // 20 is applied along the current velocity. For example, with a base speed of 54, any
            // speed under 10 gets a push of 2.7. Zero velocity is skipped because it gives no
            // direction to push along.
            if (body != null)
            {
                Vector2 vel = body.LinearVelocity;

                if (vel.Length() > 0)
                {
                    if (body.LinearVelocity.Length() < base_bullet_speed / 5.4)
                    {
                        ApplyForce(body.LinearVelocity, base_bullet_speed / 20);
                    }
                }
            }
            if (body != null)
            {
                // Rotation follows the velocity direction, and the last rotation is kept when the
                // body stops.
                if (body.LinearVelocity != Vector2.Zero)
                {
                    body.Rotation  = uber_Misc.GetRadiansFromVector(body.LinearVelocity);
                }
            }
        }


    }
    class Spell_FinalBoss_Lights_Nova : Spell
    {
        public Spell_FinalBoss_Lights_Nova(Updatable owner, bool setup, int unique_id_override)
            : base(466, owner, setup, unique_id_override)
        {

        }
        public override void Setup()
        {
            base.Setup();

            s_fire = screen_source.RegisterSEMSoundEffect(@"sfx/spells/lights_bullet_shoot");
            s_fire_volume = .1f;
            s_fire_cooldown = 1;

            s_explode = screen_source.RegisterSEMSoundEffect(@"sfx/spells/lights_bullet_explode");
            s_explode_volume = .09f;
            s_explode_pitch = -.5f;
            s_explode_cooldown = 2;

            particle_trail2 = screen_source.RegisterPEMParticle(@"particles/xml/lights_bullet");
            particle_explosion = screen_source.RegisterPEMParticle(@"particles/xml/lights_bullet_explosion");
        }
        public override float Shoot()
        {
            if (!CheckReadyAndApplybuffs(true))
            {
                return 0;
            }

            // i * 360 / 16f adds 0, 22.5, 45 and so on up to 337.5 degrees to the owner's
            // rotation, spreading 16 bullets evenly. Each bullet is finalized and tracked like the
            // sphere's.
            for (int i = 0; i < 16; i++)
            {
                Spell_FinalBoss_Lights_Nova_Bullet_Token bullet = new Spell_FinalBoss_Lights_Nova_Bullet_Token(this, owner.body.Rotation + MathHelper.ToRadians(i * 360 / 16f), -1, null);
                bullet.FinalizeSetup();

                bullets.Add(bullet);
            }

            return GetCurrentGlobalCooldown();
        }
    }
}
