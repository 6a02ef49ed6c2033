/*
 * Drives a homing bullet, entry 273, that starts aimed at a given target and is pulled toward it
 * on each update. Every 0.6 seconds the pull switches between normal strength and 1.5 times that
 * strength, and speed is capped at a fraction of the bullet's current speed. If the target or its
 * body is gone, the bullet dies.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using ProjectMercury;
using Runers.Utilities;
using ProjectMercury.Emitters;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_FallenPaladins_DivineGuidance_Bullet : Bullet
    {
        Updatable target;

        private bool homing_increased;

        private float homing_force = 1;
        private float speed_multiplier = 1;

        private TimeSpan homing_increase_time = TimeSpan.Zero;


        /// <summary>
        /// target must be non-null and have a body, because the starting direction is read from
        /// target.body.
        /// </summary>
        public Spell_FallenPaladins_DivineGuidance_Bullet(Spell source, Updatable target, int unique_id_override
            ,SpellCastData cast_data
            )
            : base(273, unique_id_override, source, cast_data)
        {

            this.CreateStandardBody(Category.Cat3);
            SetBodyPosition();

            this.target = target;

            direction = uber_Misc.GetVectorToVector(body.Position, target.body.Position);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            // Overrides the field's starting value of 1, so the pull is a tenth of
            // current_bullet_speed.
            homing_force = 0.1f;

            speed_multiplier = spell_cast_data.bullet_speed;

            homing_increase_time = screen_source.time.gameTime;
        }

        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                // Rotation follows direction, and the trail emitter's release rotation is kept a
                // quarter turn (π/2) behind it.
                body.Rotation = uber_Misc.GetRadiansFromVector(direction);

                (screen_source.GetPEMEmitter(spell_source.particle_trail) as List<Emitter>)[0].ReleaseRotation.Value = body.Rotation - (float)Math.PI / 2;
            }

            base.Update(time);

            if (!remove_me)
            {
                // Once 0.6 has passed since the last switch, the flag flips and the timer resets,
                // so strong and normal pulls alternate.
                if (uber_Misc.has_time_expired(0.6f, homing_increase_time, time))
                {
                    homing_increased = !homing_increased;
                    homing_increase_time = time.gameTime;
                }

                if (target != null && target.body != null)
                {
                    // With current_bullet_speed 100, the pull is 10, or 15 in the strong phase,
                    // and the speed cap is 100 / 3.5 ≈ 28.6.
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position, target.body.Position), current_bullet_speed * homing_force * (homing_increased ? 1.5f : 1));
                    EnforceMaxSpeed(current_bullet_speed / 3.5f);
                }
                else
                {
                    Die(true);
                }
            }
        }
    }
}
