/*
 * Implements a mine projectile that rests where it was placed and is inert for two seconds after
 * its fire time. It then arms, plays a ready sound and releases a trail particle at intervals.
 * Once armed it hands contacts to the base bullet collision handling. When it dies for any reason
 * other than expiry, it hits and pushes everything within a fixed radius and shows an explosion
 * scaled from the cast's bullet size. It adds itself to the screen's ground draw list, and
 * DrawGround renders its sprite there.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using Runers.Utilities;
using ProjectMercury.Emitters;





namespace Runers.Objects.Spells
{
    class Spell_Ancient_Laboratory_Elemental_Mine_Bullet : Bullet
    {
        public TimeSpan last_particle_time = TimeSpan.Zero;

        /// <summary>
        /// Stays false until two seconds of game time have passed since fire_time; it gates both
        /// collisions and the trail particles.
        /// </summary>
        bool mine_ready = false;
        /// <summary>
        /// Damage radius of the blast; it stays 2 whatever the cast size is.
        /// </summary>
        float explosion_radius = 2f;
        float explosion_scale = 1;

        public Spell_Ancient_Laboratory_Elemental_Mine_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)

            : base(239, unique_id_override, source, cast_data)
        {
            if (screen_source.ground_draw != null)
                screen_source.ground_draw.Add(this);
            else
                Globals.ERROR("Ground Draw is not initialized (elemental mine bullet)");
            mine_ready = false;
            fire_time = source.fire_time;
            CreateStandardBody(FarseerPhysics.Dynamics.Category.Cat11);
            body.Position = position;
            // Only the particle scales with the cast: a bullet size of 0.75 gives an explosion
            // scale of 1.5.
            explosion_scale = spell_cast_data.bullet_size * 2;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);

        }



        public override void Update(Utilities.RunersTime time)
        {
                   
            
            if (!mine_ready)
            {
                // fire_time is copied from the spell in the constructor, so the two-second delay
                // counts from the spell's fire time.
                if ((time.gameTime - fire_time).TotalSeconds >= 2)
                {
                    mine_ready = true;
                    screen_source.PlaySEMSoundEffect(body.Position,((Spell_Ancient_Laboratory_Elemental_Mine)spell_source).mine_ready, ((Spell_Ancient_Laboratory_Elemental_Mine)spell_source).mine_ready_volume, spell_source.s_fire_cooldown);
                }

            }

            if (mine_ready)
            {
                // Resetting the stamp below starts the next 0.4 second interval, which paces the
                // trail particles while the mine is armed.
                if (uber_Misc.has_time_expired(0.4f, last_particle_time, time))
                {
                    last_particle_time = time.gameTime;
                    screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);


                }
            }

            base.Update(time);
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Before arming, contacts are rejected here and the base collision handling never sees
            // them.
            if (!mine_ready)
            {
                return false;
            }

            return base.CollisionEvent(a, b, c);
        }




        public override void Die(bool expired)
        {
            // Acts only while the mine is not yet marked for removal, which keeps the blast from
            // repeating.
            if (!remove_me)
            {
                // Expiry removes the mine with no blast; any other death triggers the area hit and
                // the explosion particle.
                if (!expired)
                {
                    uber_Misc.AOEHit(screen_source, this, body.Position, explosion_radius, 
                        delegate(Updatable source, Updatable target)
                        {
                            // Each target in the radius is hit first; the push is skipped if that
                            // hit removed the target or left it without a body.
                            target.OnHit(this);

                            if (!target.remove_me && target.body != null)
                            {
                                Vector2 dir = uber_Misc.GetVectorToVector(body.Position, target.body.Position);
                                // The impulse is the GetVectorToVector direction from the mine to
                                // the target, scaled by five times current_density and applied at
                                // the mine's position.
                                target.body.ApplyLinearImpulse(Vector2.Multiply(dir, current_density * 5), body.Position);
                            }
                        }, GetPotentialAllVictimTypes());
                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, explosion_scale);
                }
            base.Die(expired);
            }
        }

        public override void DrawGround(RunersTime time)
        {
            if (body != null)
            {
                // Each call opens and closes its own sprite batch with the camera transform, then
                // draws the spell's sprite at a fixed scale of 1.5 with the body's rotation.
                screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null, null, null, Resolution.getTransformationMatrix(screen_source.Camera.View));
                screen_source.ScreenManager.SpriteBatch.Draw(((Spell_Ancient_Laboratory_Elemental_Mine)spell_source).sprite.Texture, MyPositionInPixels, null, Color.White, body.Rotation, ((Spell_Ancient_Laboratory_Elemental_Mine)spell_source).sprite.Origin, 1.5f, SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
            }

        }


    }
}
