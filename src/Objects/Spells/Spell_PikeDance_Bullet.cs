/*
 * Implements a Pike Dance bullet that circles its owner in timed phases and is then thrown
 * outward. Phase 0 pushes it out to a radius of 1.5 and phase 1 spins it around the owner. Phase
 * -1 is a pause between phases that hands over to next_phase. When phase 2 is reached, Launch
 * fires it along its current angle. Every wait and every per-update step is scaled by
 * timing_ratio, which comes from component 1. While it orbits it stays attached to the owner's
 * position, and it dies if either body is lost.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework;
using Runers.Utilities;

using UberLibrary;

using Runers.Objects.Spells;
using Runers.Objects.Enemies;

using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics.Factories;

using TimeSpan = System.TimeSpan;
using FarseerPhysics.Common;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics.Contacts;

namespace Runers.Objects.Spells
{
    class Spell_PikeDance_Bullet : Bullet
    {
        /// <summary>
        /// Stretches every phase time and slows every per-update step. At 2, everything takes twice
        /// as long.
        /// </summary>
        float timing_ratio;

        /// <summary>
        /// Holds 0 while moving outward, 1 while spinning, -1 while paused, and 2 once launched.
        /// </summary>
        int phase;

        TimeSpan phase_switch_time = TimeSpan.Zero;

        /// <summary>
        /// The phase the next pause will switch to. It goes 1, 2, 3 as the pauses end.
        /// </summary>
        int next_phase = 1;

        float current_angle;
        float current_radius;

        public Spell_PikeDance_Bullet(Spell source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            : base(219, unique_id_override, source, cast_data)
        {
            applies_on_hit.Add(new Buffs.Spell_Molten_Hammer_Buff(this));

            // A 0.5 by 2 rectangle built by hand, not CreateStandardBody, so it gets category
            // Cat11 and its own collision hookup.
            body = BodyFactory.CreateRectangle(screen_source.World, .5f, 2.0f, 1f);
            body.IsStatic = false;
            body.OnCollision += new FarseerPhysics.Dynamics.OnCollisionEventHandler(CollisionEvent);
            body.CollisionCategories = Category.Cat11;
            body.UserData = this;
            SetBodyPosition();

            body.Rotation = direction_radians - MathHelper.Pi / 2;

            timing_ratio = GetComponent(spell_source, 1);

            current_angle = direction_radians;

            // The first phase timer starts at construction time.
            phase_switch_time = screen_source.time.gameTime;
        }

        public override float GetCurrentBulletDamage()
        {
            return GetComponent(spell_source, 0) * spell_cast_data.base_damage_modifier;
        }



        public override void Draw(RunersTime time)
        {
            if (body != null)
            {
                // Opens its own sprite batch with the camera transform, because the sprite is
                // drawn with a rotation and a horizontal flip.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));

                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, body.Rotation - MathHelper.Pi, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), 1f, SpriteEffects.FlipHorizontally, 0);

                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);

            //1st phase is circle 
            if (phase == 0 || phase == 1 || next_phase == 1 || next_phase == 2)
            //second phase will launch the bullet
            {
                if (phase == 0 && current_radius < 1.5f)
                {
                    // At a timing_ratio of 1 this adds 0.1 per update, reaching 1.5 after 15
                    // updates.
                    current_radius += .1f / timing_ratio;
                }

                if (phase == 1)
                {
                    // Turns 12 degrees per update at a ratio of 1, or 6 degrees at a ratio of 2.
                    current_angle += MathHelper.ToRadians(12) / timing_ratio;
                }

                if (body != null && spell_source.owner != null)
                {
                    // The bullet is pinned to the owner only while it has speed. The trail
                    // particle still plays either way.
                    if (current_bullet_speed > 0)
                    {
                        body.Position = spell_source.owner.body.Position + new Vector2((float)Math.Cos(current_angle) * current_radius, (float)Math.Sin(current_angle) * current_radius);

                        direction = uber_Misc.GetVectorToVector(spell_source.owner.body.Position, body.Position);
                        // The rotation points the long side of the pike away from the owner along
                        // the radius.
                        body.Rotation = uber_Misc.GetRadiansFromVector(direction) + MathHelper.Pi / 2;
                    }

                    screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels, visual_scale);
                }
                else
                {
                    // Losing either the bullet's body or the owner ends the bullet.
                    Die(true);
                }
            }

            if (phase == -1)
            {
                // After a pause of 0.25 times timing_ratio, moves to the queued phase and queues
                // the next one.
                if (uber_Misc.has_time_expired(.25f * timing_ratio, phase_switch_time, time))
                {
                    phase_switch_time = time.gameTime;
                    phase = next_phase;
                    next_phase++;
                }

                if (phase == 2)
                {
                    // This is reached in the same update that switches to phase 2, and only then,
                    // since phase is no longer -1 afterwards. That means Launch runs once.
                    Launch();
                }
            }
            else if (phase < 2 && uber_Misc.has_time_expired(.5f * timing_ratio, phase_switch_time, time))
            {
                phase_switch_time = time.gameTime;
                phase = -1;
            }
        }

        public void Launch()
        {
            // Clears any leftover motion, so the throw follows current_angle exactly.
            body.ResetDynamics();
            ApplyForce(uber_Misc.GetDirectionVectorFromRadians(current_angle), current_bullet_speed);

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire2, spell_source.s_fire2_volume, spell_source.s_fire2_cooldown);
        }

    }
}
