/*
 * Implements a homing bullet that chases a given target and passes through the Cat4 enemy matching
 * the id it was given. Each update turns the body to face its direction, toggles a stronger homing
 * phase every 0.6 seconds, pushes toward the target and caps speed. The bullet dies once the
 * target or its body is gone. PostPhysicsUpdate aligns the trail emitter's release rotation with
 * the body.
 */
using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;

using UberLibrary;

using Runers.Framework;

namespace Runers.Objects.Spells
{
    class Trait_Wild_Burst_Bullet : Bullet
    {
        float homing_force = 1;
        float speed_multiplier = 1;
        Updatable target = null;
        int uniqueStartId = -1;
        TimeSpan homing_increase_time = TimeSpan.Zero;
        bool homing_increased = false;

        public Trait_Wild_Burst_Bullet(Spell source, Vector2 position, Updatable target, int unique_id_override,
            SpellCastData cast_data, int uniqueId)
            : base(314, unique_id_override, source, cast_data)
        {
            //body
            CreateStandardBody(Category.Cat3);
            body.Position = position;

            //bullet
            this.target = target;
            // The target and its body must exist at construction, because the first direction is
            // computed from them.
            direction = UberLibrary.uber_Misc.GetVectorToVector(body.Position, target.body.Position);

            //sfx
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            //Light
            LoadLight(screen_source, screen_source.mLightTexture, 10, Color.White, 1.0f, 1.0f,
                Krypton.Lights.ShadowType.Illuminated, true, true);

            uniqueStartId = uniqueId;

            apply_force_when_finalized = true;

            // The homing push is a fraction of speed: at speed 10 it is 1, or 1.5 in the stronger
            // phase.
            homing_force = 0.1f;

            homing_increase_time = screen_source.time.gameTime;
        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);

            if(body != null)
                body.Rotation = uber_Misc.GetRadiansFromVector(direction);

            //homing
            if(remove_me == false)
            {
                // Normal and stronger phases alternate every 0.6 seconds, starting in the normal
                // phase at construction time.
                if (uber_Misc.has_time_expired(0.6f, homing_increase_time, time))
                {
                    homing_increased = !homing_increased;
                    homing_increase_time = time.gameTime;
                }

                if (target != null && target.body != null)
                {
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position, target.body.Position),
                        current_bullet_speed * homing_force * (homing_increased ? 1.5f : 1f));
                    // Capping after every push keeps the added homing force from lifting speed
                    // above current_bullet_speed.
                    EnforceMaxSpeed(current_bullet_speed);
                    
                }
                else
                {
                    Die(true);
                }
            }            
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Cat4 bodies are cast to Enemy, and the one whose unique_instance_id matches
            // uniqueStartId passes through without contact.
            if(b.Body.CollisionCategories == Category.Cat4 && (((Objects.Enemy)b.Body.UserData).unique_instance_id == uniqueStartId))
            {
                return false;
            }

            return base.CollisionEvent(a, b, c);
        }

        public override void PostPhysicsUpdate(Utilities.RunersTime time)
        {
            if(body != null)
            {
                 // The trail emitter's release rotation is the body rotation minus a quarter turn.
                 screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = this.body.Rotation - MathHelper.PiOver2;
            }
            base.PostPhysicsUpdate(time);
        }
    }
}
