/*
 * Bullet that marks the first victim it touches and deals its hit only after a delay. A collision
 * calls Die, which frees the body but keeps the bullet alive when a victim was caught. Update then
 * waits delay_time from death_time before calling the victim's OnHit. Meanwhile Draw shows two
 * closing ticks under the victim as a countdown.
 */
using System;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using UberLibrary;
using misc = UberLibrary.uber_Misc;

namespace Runers.Objects.Spells
{
    class Spell_DelayDecay_Bullet : Bullet
    {
        /// <summary>
        /// Set only by a victim collision; null means a wall or expiry ended the flight.
        /// </summary>
        Updatable victim;
        bool dead = false;
        /// <summary>
        /// Seconds between the hit and the delayed damage, taken from component 1.
        /// </summary>
        float delay_time;

        TimeSpan death_time = TimeSpan.Zero;

        public Spell_DelayDecay_Bullet(Spell spell_source, float direction_radians, int unique_id_override, SpellCastData cast_data)
            :base(102, unique_id_override, spell_source, cast_data)
        {
            CreateStandardBody(Category.Cat3);

            SetBodyPosition();
            SetDirectionRotationStandard(direction_radians);
            
            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
            apply_force_when_finalized = true;

            delay_time = GetComponent(spell_source, 1);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (StandardBulletCollisionVictimCheck(b))
            {
                victim = (Updatable)b.Body.UserData;
                Die(false);
                return true;
            }
            else if (StandardBulletCollisionWallCheck(b))
            {
                Die(false);
                return true;
            }

            return false;
        }

        public override void Die(bool expired)
        {
            // Together with the dead flag below, this makes every call after the first return
            // early.
            if (remove_me)
                return;

            if (dead)
            {
                return;
            }

            dead = true;

            death_time = screen_source.time.gameTime;

            if (!expired)
            {
                // A wall hit explodes and is removed at once. With a victim, remove_me stays false
                // so that Update can deliver the delayed hit.
                if (victim == null)
                {
                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, visual_scale);
                    screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_explode2, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                    remove_me = true;
                }
            }

            if (expired)
            {
                remove_me = true;
            }

            // The body is cleaned on every first death, so the waiting bullet no longer collides.
            CleanBody();
        }

        public override void Update(RunersTime time)
        {
            if (!dead)
            {
                // Before death, the base update drives the bullet's flight.
                base.Update(time);
            }
            else
            {
                if (misc.has_time_expired(delay_time, death_time, time))
                {
                    // The hit is skipped if the victim was removed in the meantime; the bullet is
                    // removed either way.
                    if (victim != null && !victim.remove_me)
                    {
                        Vector2 pos = victim.body.Position;
                        if (victim.OnHit(this))
                        {
                            screen_source.PlaySEMSoundEffect(pos, spell_source.s_explode2, spell_source.s_explode_volume, spell_source.s_explode_cooldown);
                        }
                    }
                    remove_me = true;
                }
            }
        }

        public override void Draw(RunersTime time)
        {
            if (victim != null && !victim.remove_me && victim.body != null)
            {
                // progress runs from 0 at death to 1 at delay_time; for example, 1 s into a 2 s
                // delay gives 0.5.
                float progress = (float)(time.gameTime - death_time).TotalSeconds / delay_time;
                Vector2 Posit = victim.MyPositionInPixels;
                Point position = new Point(misc.Round(Posit.X), misc.Round(Posit.Y));
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.LinearClamp, DepthStencilState.Default, RasterizerState.CullNone, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // Two 1×4 ticks sit 14 px below the victim. They start about 10 px either side and
                // move toward the centre as progress reaches 1.
                Globals.DrawRectangle(position.X + 10 - misc.Round(10 * progress + 0.5f), position.Y + 14, 1, 4, 0, null, DataLoader.UI_white_pixel, screen_source.ScreenManager.SpriteBatch);
                Globals.DrawRectangle(position.X - 10 + misc.Round(10 * progress + 0.5f), position.Y + 14, 1, 4, 0, null, DataLoader.UI_white_pixel, screen_source.ScreenManager.SpriteBatch);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }
    }
}
