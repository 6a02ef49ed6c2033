/*
 * Implements a bouncing green ball bullet that starts on a random heading, applies a silence buff
 * on hit and tints the screen green. CollisionEvent lets it damage victims at most once per
 * interval of 1 checked by uber_Misc.has_time_expired. After a hit it clears itself from the
 * victim's recently-hit list and reverses its velocity, while walls bounce it with restitution .5.
 * Update clamps its speed to a narrow band and turns it to face its travel direction. Draw, Die
 * and CollisionEvent read the texture and particle from spell_source cast to
 * Spell_Maniacal_Jester_Ball, so the source spell must be of that type.
 */
using System;
using UberLibrary;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using Microsoft.Xna.Framework.Graphics;

namespace Runers.Objects.Spells
{
    class Spell_Maniacal_Jester_Green_Ball_Bullet : Bullet
    {
        public Spell_Maniacal_Jester_Green_Ball_Bullet(Spell source, int unique_id_override, SpellCastData cast_data)
            : base(248, unique_id_override, source, cast_data)
        {
            // The silence buff gets this bullet as its source.
            this.applies_on_hit.Add(new Spell_Maniacal_Jester_Silence_Buff(this));

            CreateStandardBody(Category.Cat3);
            body.Restitution = .5f;
            SetBodyPosition();
            // The initial heading is a random angle between 0 and 2π.
            SetDirectionRotationStandard(Globals.RandomFloat((float)Math.PI * 2f));
            this.screen_source.PlaySEMSoundEffect(body.Position,
                this.spell_source.s_fire,
                this.spell_source.s_fire_volume,
                this.spell_source.s_fire_cooldown);
            this.apply_force_when_finalized = true;
        }

        /// <summary>
        /// One timestamp is shared by all victims, so a hit on one target blocks hits on any target
        /// until the interval passes.
        /// </summary>
        private TimeSpan last_hit_time = TimeSpan.Zero;
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Victims whose fixture is in Cat9 are excluded and fall through to the wall check.
            if (StandardBulletCollisionVictimCheck(b) && b.CollisionCategories != Category.Cat9)
            {
                if (uber_Misc.has_time_expired(1f, this.last_hit_time, this.screen_source.time))
                {
                    last_hit_time = this.screen_source.time.gameTime;
                    Updatable victim = (Updatable)b.Body.UserData;
                    if (victim.OnHit(this))
                    {
                        // Removing itself from the victim's recently-hit list lets the ball hit
                        // that victim again once the timer allows it, even while it is still
                        // touching.
                        victim.RemoveFromRecentlyHitBy(this.unique_instance_id);
                        screen_source.PlaySEMSoundEffect(body.Position,
                            this.spell_source.s_explode,
                            this.spell_source.s_explode_volume,
                            this.spell_source.s_explode_cooldown);
                        this.screen_source.TriggerPEMParticle((spell_source as Spell_Maniacal_Jester_Ball).particleGreenTrigger, this.MyPositionInPixels);
                        this.screen_source.TriggerScreenFade(GameScreen.FadeModes.fade_in, 10, DataLoader.UI_white_pixel,
                            Color.Green.ApplyAlpha(128), 0);
                        // Reversing the velocity sends the ball straight back away from the
                        // victim.
                        body.LinearVelocity = -body.LinearVelocity;
                        return true;
                    }
                }
                // Returning false while the timer runs, or when OnHit refuses, lets the ball pass
                // through with no contact response.
                return false;
            }
            else if (StandardBulletCollisionWallCheck(b, true))
            {
                screen_source.PlaySEMSoundEffect(body.Position,
                    this.spell_source.s_explode2,
                    this.spell_source.s_explode_volume,
                    this.spell_source.s_explode_cooldown);
                // Returning true keeps the wall contact, so the .5 restitution bounces the ball.
                return true;
            }
            return false;
        }

        public override void Update(RunersTime time)
        {
            base.Update(time);
            // For example, a base_bullet_speed of 74 clamps the speed to between 10 and about
            // 11.56.
            EnforceMinSpeed(base_bullet_speed / 7.4f);
            EnforceMaxSpeed(base_bullet_speed / 6.4f);

            // A zero velocity has no heading, so the rotation is left as it is.
            if (body != null && body.LinearVelocity != Vector2.Zero) body.Rotation = body.LinearVelocity.GetRadiansFromVector();
        }

        public override void Draw(RunersTime time)
        {
            if (body != null && !destroy_me && !remove_me)
            {
                this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null,
Resolution.getTransformationMatrix(screen_source.Camera.View));
                // Setting the origin at the texture centre makes the ball rotate around its
                // middle.
                this.screen_source.ScreenManager.SpriteBatch.Draw((spell_source as Spell_Maniacal_Jester_Ball).textureGreen, this.MyPositionInPixels, null, Color.White, this.body.Rotation,
                    new Vector2((spell_source as Spell_Maniacal_Jester_Ball).textureGreen.Width / 2, (spell_source as Spell_Maniacal_Jester_Ball).textureGreen.Height / 2),
                    this.visual_scale, SpriteEffects.None, 0);
                this.screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        public override void Die(bool expired)
        {
            if (!remove_me)
            {
                // The burst plays only when the ball expires and has not already been marked for
                // removal.
                if (expired == true) this.screen_source.TriggerPEMParticle((spell_source as Spell_Maniacal_Jester_Ball).particleGreenTrigger, MyPositionInPixels);
            }
            base.Die(expired);
        }
    }
}
