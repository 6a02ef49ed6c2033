/*
 * Homing bullet that chases a chosen target with a pulsing force. The constructor aims at the
 * target and reads the homing force from component 2. Update keeps the body rotation and trail
 * emitter aligned with the flight direction. It then steers toward the target on each update, or
 * dies once the target is gone.
 */
using System;
using Runers.Utilities;
using Microsoft.Xna.Framework;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using Runers.Objects.Buffs;
using UberLibrary;
using misc = UberLibrary.uber_Misc;

namespace Runers.Objects.Spells
{
    class Spell_DivineGuidance_Bullet : Bullet
    {
        Updatable target;

        bool homing_increased;
        float homing_force = 1.0f;
        float speed_multiplier = 1.0f;

        TimeSpan homing_increase_time = TimeSpan.Zero;
        
        /// <summary>
        /// target and its body must be non-null here, because its position is read at once.
        /// </summary>
        public Spell_DivineGuidance_Bullet(Spell source, Updatable target, int unique_id_override, SpellCastData cast_data)
            :base(71, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            SetBodyPosition();
            this.target = target;
            direction = misc.GetVectorToVector(body.Position, target.body.Position);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

            apply_force_when_finalized = true;

            // Get bullet data
            homing_force = GetComponent(spell_source, 2);
            speed_multiplier = spell_cast_data.bullet_speed;

            homing_increase_time = screen_source.time.gameTime;
        }

        public override void Update(RunersTime time)
        {
            if (body != null)
            {
                body.Rotation = misc.GetRadiansFromVector(direction);
                screen_source.GetPEMEmitter(spell_source.particle_trail)[0].ReleaseRotation.Value = body.Rotation - MathHelper.PiOver2;
            }

            base.Update(time);

            if (!remove_me)
            {
                // Every 0.6 s the boost flips, so the force alternates between 1× and 1.5× in 0.6
                // s stretches.
                if (misc.has_time_expired(.6f, homing_increase_time, time))
                {
                    homing_increased = !homing_increased;
                    homing_increase_time = time.gameTime;
                }

                if (target != null && target.body != null)
                {
                    // For example, a bullet speed of 7 and a homing force of 1 push with 7 or
                    // 10.5, while speed is capped at 7 / 3.5 = 2.
                    ApplyForce(misc.GetVectorToVector(body.Position, target.body.Position), current_bullet_speed * homing_force * (homing_increased ? 1.5f : 1));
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
