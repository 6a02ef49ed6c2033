/*
 * Homing bullet from the fairy bomb explosion that applies its on-hit buff to what it hits. On
 * each update it steers toward its target with a force proportional to its current speed, and is
 * then capped at that speed. Its pull alternates between normal and 1.5 times every 0.6 seconds.
 * After physics, it turns the spell's trail emitter to match its rotation.
 */
using System;
using System.Collections.Generic;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Krypton.Lights;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects.Buffs;

namespace Runers.Objects.Spells
{
    class Spell_Fairy_Bomb_Explosion_Bullet : Bullet
    {
        bool homing_increased;
        float homing_force = 0.02f;
        float speed_multiplier = 1f;
        TimeSpan homing_increase_time = TimeSpan.Zero;
        Updatable target;

        public Spell_Fairy_Bomb_Explosion_Bullet(Spell source, Vector2 origin, float direction_radians, Updatable target, int unique_id_override, SpellCastData cast_data)
            : base(330, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Spell_Fairy_Bomb_Explosion_Bullet_Buff(this));
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat3);
            body.Position = origin;
            this.target = target;
            SetDirectionRotationStandard(direction_radians);
            apply_force_when_finalized = true;
            speed_multiplier = spell_cast_data.bullet_speed;
            // Starts the 0.6 second homing pulse timer from creation.
            homing_increase_time = screen_source.time.gameTime;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                body.Rotation = uber_Misc.GetRadiansFromVector(direction);
            }
            if (!remove_me)
            {
                if (uber_Misc.has_time_expired(0.6f, homing_increase_time, time))
                {
                    // The flag is toggled rather than set, so the boosted pull is on for 0.6 s,
                    // off for 0.6 s, and so on.
                    homing_increased = !homing_increased;
                    homing_increase_time = time.gameTime;
                }
                if (target != null && target.body != null)
                {                    
                    // With homing_force 0.02 and a current speed of 10, the pull is 0.2, or 0.3
                    // while boosted. EnforceMaxSpeed then stops the steering from pushing past the
                    // current speed.
                    ApplyForce(uber_Misc.GetVectorToVector(body.Position,target.body.Position), current_bullet_speed * homing_force * (homing_increased ? 1.5f :1f));
                    EnforceMaxSpeed(current_bullet_speed);
                }
            }
        }
        public override void PostPhysicsUpdate(RunersTime time)
        {
            // The first trail emitter releases at the body rotation minus a quarter turn. This is
            // set before the base post-physics update runs.
            if (body != null)
            {
                ((System.Collections.Generic.List<ProjectMercury.Emitters.Emitter>)screen_source.GetPEMEmitter(spell_source.particle_trail))[0].ReleaseRotation.Value = body.Rotation - MathHelper.PiOver2;
            }
            base.PostPhysicsUpdate(time);
        }
    }
}
