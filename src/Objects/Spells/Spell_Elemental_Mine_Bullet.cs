/*
 * A mine that stays put on the ground, arms itself and explodes on contact. The constructor adds
 * it to the ground draw list so DrawGround shows it under other objects. It puts the body at the
 * given position and copies the spell's fire time. Update arms it 2 seconds after that fire time
 * and plays the ready sound. While armed, Update emits trail particles every 0.4 seconds. Contacts
 * are refused until the mine is armed. A death that is not an expiry hits everything within radius
 * 2 and pushes it away. The code casts spell_source to Spell_Elemental_Mine for the sprite and
 * ready sound.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;

namespace Runers.Objects.Spells
{
    class Spell_Elemental_Mine_Bullet:Bullet
    {
        /// <summary>
        /// Set once in Update and never cleared; it gates contacts, particles and the arming sound.
        /// </summary>
        private bool mine_ready = false;
        /// <summary>
        /// Area hit radius in physics world units, used only in Die.
        /// </summary>
        private float explosion_radius = 2;
        /// <summary>
        /// Set from the cast's bullet size; a size of 1 gives an explosion particle at scale 2.
        /// </summary>
        private float explosion_scale = 1;
        /// <summary>
        /// The last time a trail particle fired; starting at zero lets the first armed frame fire
        /// at once.
        /// </summary>
        public TimeSpan last_particle_time = TimeSpan.Zero;

        public Spell_Elemental_Mine_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data)
            :base(138, unique_id_override, source, cast_data)
        {
            if(screen_source.ground_draw != null)
            {
                //Needs to start drawing on the ground right away
                screen_source.ground_draw.Add(this);
            }
            else
            {
                Globals.ERROR("Ground Draw is not initialized (elemental mine bullet)");
            }

            mine_ready = false;
            // Arming is timed from the spell's fire time, so the 2 second wait starts at the cast.
            fire_time = source.fire_time;

			CreateStandardBody(Category.Cat11);
			// Placed straight at the target spot with no rotation or launch force.
			body.Position = position;

            explosion_scale = spell_cast_data.bullet_size * 2;

            screen_source.PlaySEMSoundEffect(body.Position, spell_source.s_fire, spell_source.s_fire_volume, spell_source.s_fire_cooldown);
        }
        
        public override void Update(RunersTime time)
        {
            // With a fire time of 10 s, the mine arms on the first frame at or after 12 s, and
            // only once.
            if(!mine_ready && (time.gameTime - fire_time).TotalSeconds >= 2)
            {
                mine_ready = true;
                screen_source.PlaySEMSoundEffect(body.Position, (spell_source as Spell_Elemental_Mine).mine_ready,
                    (spell_source as Spell_Elemental_Mine).mine_ready_volume, spell_source.s_fire_cooldown);
            }

            // Fires at most once each 0.4 seconds, counted from last_particle_time.
            if(mine_ready && uber_Misc.has_time_expired(0.4f, last_particle_time, time))
            {
                last_particle_time = time.gameTime;
            	screen_source.TriggerPEMParticle(spell_source.particle_trail2, MyPositionInPixels);
            }

            // The base update runs after the arming step, so expiry is checked with the mine
            // already armed if it is due.
            base.Update(time);
        }

		public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{
            if(mine_ready)
            {
                // Once armed, contacts go to the normal bullet handling.
                return base.CollisionEvent(a,b,c);
            }
            else
            {
                // Returning false cancels the contact, so nothing can set off an unarmed mine.
                return false;
            }
        }

        public override float GetCurrentBulletDuration()
        {
            // Component 0 times the spell's bullet duration.
            return GetComponent(spell_source, 0) * spell_source.GetCurrentBulletDuration();
        }

		public override float GetCurrentBulletDamage()
		{
			// Component 1 times the cast's damage modifier.
			return GetComponent(spell_source, 1) * spell_cast_data.base_damage_modifier;
		}

        public override void Die(bool expired)
        {
            // Skips the explosion if the mine is already marked for removal, so it cannot go off
            // twice.
            if (!remove_me)
			{
                // An expired mine is removed quietly, with no area hit or particle.
                if (!expired)
                {
                    uber_Misc.AOEFunction doFunc = delegate(Updatable source, Updatable target)
                        {
                            target.OnHit(this);

                            // OnHit may have removed the target or its body, so the push is
                            // skipped in that case.
                            if(!target.remove_me && target.body != null)
                            {
                                Vector2 vector = uber_Misc.GetVectorToVector(body.Position, target.body.Position);

                                // The direction from the mine to the target is scaled by five
                                // times the mine's density, so a density of 2 scales it by 10.
                                target.body.ApplyLinearImpulse(Vector2.Multiply(vector, current_density * 5), body.Position);
                            }
                        };

                    // Hits every valid victim type around the mine's position, using doFunc for
                    // each one.
                    uber_Misc.AOEHit(screen_source, this, body.Position, explosion_radius, doFunc, GetPotentialAllVictimTypes()); 

                    screen_source.TriggerPEMParticle(spell_source.particle_explosion, MyPositionInPixels, explosion_scale);
                }

                // The base death runs last, after the explosion has used the body's position.
                base.Die(expired);                
            }
        }

		/// <summary>
		/// Called from the ground draw list and does nothing once the body is gone.
		/// </summary>
		public override void DrawGround(RunersTime time)
		{
			if(body != null)
			{
				screen_source.ScreenManager.SpriteBatch.Begin(
					SpriteSortMode.Deferred,
					null,
					null,
					null,
					null,
					null,
					Resolution.getTransformationMatrix(screen_source.Camera.View)
					);
				
				//Actually draw projectile trap
				screen_source.ScreenManager.SpriteBatch.Draw(
												(spell_source as Spell_Elemental_Mine).sprite.Texture,
												MyPositionInPixels,
												null,
												Color.White,
												body.Rotation,
                                                (spell_source as Spell_Elemental_Mine).sprite.Origin, 1.5f,
												SpriteEffects.None, 0);
				screen_source.ScreenManager.SpriteBatch.End();
			}
		}
	}
}
