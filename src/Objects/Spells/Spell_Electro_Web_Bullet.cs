/*
 * A spinning projectile that, after 2 seconds, repeatedly fires ray-cast lightning from its own
 * position toward the other bullets of its spell, then removes itself 1 second later. Update
 * drives it: spin speed rises by .0025 per tick until the first bolt round, then falls by .01 per
 * tick while positive. Each bolt round loops over spell_source.bullets and calls MyRayCast, which
 * draws a beam and applies any hit. CollisionEvent returns false for every contact.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using UberLibrary;
using Krypton.Lights;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Electro_Web_Bullet : Bullet
    {
        //special parameters for particular spell requirements
        Fixture target_fixture;
        /// <summary>
        /// Ray result shared with target_fixture; both are passed by ref to uber_Misc.RayCast and
        /// keep their last values between calls.
        /// </summary>
        Vector2 target_point;
        /// <summary>
        /// Spin step added to rotation each update; also changed every update, so spin accelerates
        /// then slows.
        /// </summary>
        float rot_amt = .005f;
        float rotation = 0;
        bool shot = false;

        /// <summary>
        /// Starts at zero, so the 0.1-second bolt interval is measured from game start until the
        /// first round sets it.
        /// </summary>
        TimeSpan last_shoot_time = TimeSpan.Zero;

        public Spell_Electro_Web_Bullet(Spell source, Vector2 origin, int unique_id_override, SpellCastData cast_data)
            : base(397, unique_id_override, source, cast_data)
        {
            CreateStandardBody(Category.Cat3);
            body.Position = origin;

            LoadLight(screen_source, screen_source.mLightTexture, 40.0f, Color.White, 1, 1.3f, ShadowType.Illuminated, true, true);
            screen_source.TriggerPEMParticle(spell_source.particle_trail, MyPositionInPixels);
            // The trail is emitted once at spawn instead of following the projectile.
            use_particle_trail = false;
        }

        //ensure the projectile doesn't collide with the spell source
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return false;
        }

        //allow the projectile to ray cast hunt
        public void MyRayCast(Vector2 origin, Vector2 destination)
        {
            // Equal endpoints are skipped, which happens when the loop reaches a bullet at this
            // projectile's exact position.
            if (origin != destination && spell_source.owner != null && spell_source.owner.body != null)
            {
                screen_source.PlaySEMSoundEffect(origin, spell_source.s_fire2, spell_source.s_fire2_volume, 2);
                uber_Misc.RayCast(origin, destination, RayCollisionCheck, ref target_fixture, ref target_point, screen_source.World);

                if (target_fixture != null)
                {
                    RayCollisionEvent(target_fixture, target_point);
                }

                LightningDrawer l = new LightningDrawer(screen_source, true, true);
                // The beam ends at target_point whether or not a fixture was hit.
                l.AddBeam(origin, target_point, 10, 2, 1, Color.White, 255, 20);
                screen_source.objects.Add(l);
            }
        }

        //destroy the projectile
        public override void Die(bool expired)
        {
            CleanBody();
        }

        //runs in the RenderTarget loop and draws visual things
        public override void Draw(RunersTime time)
        {
            base.Draw(time);

            if (body != null && destroy_me == false && remove_me == false)
            {
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                // Drawn centred on its own texture, rotated by the accumulated spin, at 6% of
                // texture size times visual_scale.
                screen_source.ScreenManager.SpriteBatch.Draw(spell_source.texture1, MyPositionInPixels, null, Color.White, this.rotation, new Vector2(spell_source.texture1.Width / 2, spell_source.texture1.Height / 2), .06f * visual_scale, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }
        }

        //runs in the Update thread
        public override void Update(RunersTime time)
        {
            //spin the texture
            rotation += rot_amt;

            //fire lightning bolts
            if (uber_Misc.has_time_expired(2.0f, fire_time, time))
            {
                //shoot bolts for 0.5 seconds to make sure other projectiles don't despawn ontop of the spell source
                if (!uber_Misc.has_time_expired(2.5f, fire_time, time))
                {
                    // Inside the 2.0 to 2.5 second window, bolts fire at most once per 0.1
                    // seconds.
                    if (uber_Misc.has_time_expired(0.1f, last_shoot_time, time))
                    {
                        last_shoot_time = time.gameTime;

                        //target other projectiles
                        foreach (Bullet b in spell_source.bullets)
                            if (b != null && b.body != null && body != null)
                                MyRayCast(body.Position, b.body.Position);
                    }
                }

                //fire once
                if (shot == false)
                    Script.CallIn(screen_source, 1.0f, Expire, null);

                // Set after the check above so Expire is scheduled exactly once, on the first
                // update past 2 seconds.
                shot = true;
            }

            //rotate this projectile over time
            if (!shot)
                rot_amt += .0025f;
            else
            {
                // Example: 0.013 becomes 0.003, then -0.007, after which the check fails and spin
                // stays slightly reversed.
                if (rot_amt > 0)
                    rot_amt -= 0.01f;
            }
        }

        private void Expire(RunersTime time, object data)
        {
            Die(true);
        }
    }
}
