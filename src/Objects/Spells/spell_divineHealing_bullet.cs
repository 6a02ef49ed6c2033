/*
 * A homing bullet aimed at a given target. It starts at the standard body position pointing at the
 * target. Each Update pulls it toward the target's current position and caps its speed, and it
 * dies as expired once the target or the target's body is gone. A collision calls OnHit on an
 * entity that passes the ally check and is not the caster, or ends the bullet on a Cat9 fixture.
 */
using System;
using UberLibrary;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Framework;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton;
using Krypton.Lights;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_DivineHealing_Bullet : Bullet
    {
        Updatable target;
        float homing_force = 2.0f;
        float speed_multiplier = 1.0f;

        public Spell_DivineHealing_Bullet(Spell source, Updatable target, int unique_id_override, SpellCastData cast_data)
            : base(400, unique_id_override, source, cast_data)
        {
            CreateStandardBody();
            SetBodyPosition();
            this.target = target;

            // Reads target.body here, so the target and its body must exist when the bullet is
            // built.
            direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
            screen_source.PlaySEMSoundEffect(body.Position, this.spell_source.s_fire, this.spell_source.s_fire_volume, this.spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;
            this.speed_multiplier = cast_data.bullet_speed;
            LoadLight(screen_source, screen_source.mLightTexture, 15, Color.LightSkyBlue, 1f, 3f, ShadowType.Illuminated);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionAllyCheck(b))
            {
                Entity e = b.Body.UserData as Entity;
                // Excludes the caster itself; when there is no owner, any entity that passes the
                // ally check is hit.
                if (e != null && (spell_source.owner == null || e != spell_source.owner))
                {
                    e.OnHit(this);
                    this.Die(false);
                }
            }
            else if (FixtureInCategories(b, Category.Cat9))
            {
                Die(false);
            }
            // Base collision handling runs after either branch, including after Die has been
            // called.
            return base.CollisionEvent(a, b, c);
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                // Guarded because the base update may already have cleared the body.
                body.Rotation = uber_Misc.GetRadiansFromVector(direction);
            }
            
            if (!remove_me)
            {
                if (target != null && target.body != null)
                {
                    // The force magnitude is current_bullet_speed times homing_force, so a speed
                    // of 6 gives 12; EnforceMaxSpeed then caps the resulting speed at
                    // current_bullet_speed.
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position, target.body.Position), current_bullet_speed * homing_force);
                    EnforceMaxSpeed(current_bullet_speed);
                }
                else
                {
                    Die(true);
                }
            }
            
        }

        public override void PostPhysicsUpdate(RunersTime time)
        {
            if (body != null)
            {
                // The trail emitter's release rotation is turned a quarter turn back from the
                // body's rotation, so a body rotation of 0 gives -π/2.
                screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation - (float)(Math.PI / 2);
            }

            base.PostPhysicsUpdate(time);
        }
    }
}
