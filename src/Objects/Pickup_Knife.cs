/*
 * A knife that a spell leaves in the world, which its caster can walk over to cut the spell's
 * cooldown. The constructor records the spawn time, the lifetime and the source spell.
 * CreatePhysicalObject must then be called to build the body, sprite, particle and grab sound.
 * Until then, Draw and the particle step in Update do nothing, though the lifetime still counts
 * down. Touching the caster plays the grab sound, moves the spell's fire time back by half its
 * cooldown and removes the knife. Update also removes the knife once its lifetime has passed.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects
{
    public class Pickup_Knife:Pickup
    {
		//Set in constructor
		private Spell spell_source;
		/// <summary>
		/// Lifetime passed to has_time_expired, counted from spawn_time.
		/// </summary>
		public float duration;
		private Sprite sprite;
		/// <summary>
		/// Stays -1 until CreatePhysicalObject registers the pickup particle.
		/// </summary>
		private int particle = -1;

		private TimeSpan spawn_time = TimeSpan.Zero;

		public Pickup_Knife(Spell caster_spell, float remaining_time, int unique_id_override)
            :base(unique_id_override)
		{
			updatable_type = UpdatableType.Pickup;

			screen_source = caster_spell.owner.screen_source;

            // The game clock at construction is the start point for the lifetime check in Update.
            spawn_time = screen_source.time.gameTime;
			duration = remaining_time;
			spell_source = caster_spell;

            spell_pickup = true;
		}

		public void CreatePhysicalObject(Vector2 origin, float direction_radians)
		{
			if(screen_source != null)
			{
				// A circle of radius 0.6 and density 1 in the screen's physics world.
				body = BodyFactory.CreateCircle(screen_source.World, 0.6f, 1);
				body.IsStatic = false;
				body.Position = origin;
				// Owner pickup and collision filtering both run through CollisionEvent.
				body.OnCollision += CollisionEvent;
				body.FixedRotation = true;
				body.Rotation = direction_radians;
				body.CollisionCategories = Category.Cat5;

				sprite = new Sprite(screen_source.ScreenManager.Content.Load<Texture2D>("SpellSprites/knife"));
				particle = screen_source.RegisterPEMParticle("particles/xml/knife_pickup", ScreenSystem.ParticleDepth.UnderObjects);

                s_pickup = screen_source.RegisterSEMSoundEffect("sfx/spells/knife_grab");
			}
		}

		/// <summary>
		/// Returns whether Farseer should keep the contact; returning false lets the bodies pass
		/// through each other.
		/// </summary>
		public bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{
            //The player grabbed the knife
			if (b.Body.UserData as Updatable == spell_source.owner)
			{
				Entity entity = b.Body.UserData as Entity;

				if (entity != null)
				{
                    screen_source.PlaySEMSoundEffect(body.Position, s_pickup, 0.1f, 0);
					// Moving the fire time earlier by half the current cooldown shortens the
					// remaining wait; with a 6 second cooldown, fire_time goes back 3 seconds.
					spell_source.fire_time -= TimeSpan.FromSeconds(spell_source.current_cooldown / 2);
					Die();
				}
			}

            //Collide only with these categories
			if(b.Body.CollisionCategories == Category.Cat1
            || b.Body.CollisionCategories == Category.Cat5
            || b.Body.CollisionCategories == Category.All
            || b.Body.CollisionCategories == Category.Cat7)
			{
				return true;
			}
            return false;
		}

		public override void Draw(RunersTime time)
		{
			if(body != null)
			{
                // Each knife opens and closes its own batch, using the camera's view through the
                // resolution transform.
                screen_source.ScreenManager.SpriteBatch.Begin(
                    SpriteSortMode.Deferred,
                    null,
                    null,
                    null,
                    null,
                    null,
                    Resolution.getTransformationMatrix(screen_source.Camera.View)
                    );

                // The sprite rotates with the body, which has FixedRotation set, so it keeps the
                // facing given at creation.
                screen_source.ScreenManager.SpriteBatch.Draw(
                    sprite.Texture,
                    MyPositionInPixels,
                    null,
                    Color.White,
                    body.Rotation,
                    sprite.Origin, 1,
                    SpriteEffects.None, 0);
                screen_source.ScreenManager.SpriteBatch.End();
			}
		}

		public override void Update(RunersTime time)
		{
			if(body != null)
			{
				// The pickup particle is fired every frame at the knife's pixel position while the
				// body exists.
				screen_source.TriggerPEMParticle(particle, MyPositionInPixels);
			}

			if(uber_Misc.has_time_expired(duration, spawn_time, time))
			{
				Die();
			}
		}
    }
}
