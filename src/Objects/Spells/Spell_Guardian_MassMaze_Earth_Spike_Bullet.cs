/*
 * A delayed ground spike. Its body is created at once but does no hits until delay_time, plus any
 * accumulated pause, has passed since firing. At that point it moves to fire_position, becomes a
 * Cat11 body that calls OnHit on victims, and is removed 0.2 seconds later. The sprite is drawn at
 * fire_position the whole time, and a positive pause freezes both the animation and the timers.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Modifiers;
using ProjectMercury.Renderers;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.Utilities;

namespace Runers.Objects.Spells
{
    class Spell_Guardian_MassMaze_Earth_Spike_Bullet : Bullet
    {
		bool positionSet = false;
		float delay_time;

		/// <summary>
		/// pause counts down in Update, and temp_pause totals the time spent paused, so both time
		/// windows shift later by that amount.
		/// </summary>
		public float pause;
		float temp_pause;

		UberLibrary.uber_TextureManager utm;

		public Spell_Guardian_MassMaze_Earth_Spike_Bullet(Spell source, Vector2 position, int unique_id_override, SpellCastData cast_data):
            base(270, unique_id_override, source, cast_data)
        {
            this.body = BodyFactory.CreateCircle(screen_source.World, this.GetCurrentBulletSize(), this.GetCurrentBulletDensity());
            this.body.UserData = this;
			this.SetDirectionRotationInstant(position);

			this.delay_time = 0.5f;

			if (this.spell_source.player_owner == null && this.delay_time < 0.2f)
				this.delay_time = 0.2f;


			this.utm = new uber_TextureManager();
			utm.RegisterAnimation(this.screen_source.ScreenManager, "SpellSprites/earth_spike", 32, 0, 32, 0, 4, 1, new Vector2(16, 20),
				new Point[4]{
				new Point(0, 0),
				new Point(1, 0),
				new Point(2, 0),
				new Point(3, 0)});

			// Animation speed follows the delay. With delay_time 0.5 the else branch gives 0.16 -
			// Lerp(0, 0.08, 0.25) = 0.14, while a delay of 0.2 would give 0.16 + Lerp(0.64, 0,
			// 0.5) = 0.48.
			if (this.delay_time <= 0.4f)
			{
				utm.SetSpeed(0, 0.16f + MathHelper.Lerp(0.64f, 0.0f, this.delay_time / 0.4f));
			}
			else
			{
				utm.SetSpeed(0, 0.16f - MathHelper.Lerp(0.0f, 0.08f, (this.delay_time - 0.4f) / 0.4f));
			}
			utm.SetPause(0, 60);
            
			utm.SetScale(0, this.visual_scale);
			utm.SetStandardAnimation(0);
		}

		public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
		{
			// Victims get OnHit but the contact is cancelled, so the spike never pushes them; a
			// wall ends the spike and keeps the contact.
			if (StandardBulletCollisionVictimCheck(b))
			{
				Updatable victim = (Updatable)b.Body.UserData;
				victim.OnHit(this);

				return false;
			}
			else if (StandardBulletCollisionWallCheck(b, false))
			{
				this.Die(false);
				return true;
			}
			else
			{
				return false;
			}
		}
		public override void Draw(RunersTime time)
		{
			this.screen_source.ScreenManager.SpriteBatch.Begin(SpriteSortMode.Deferred, null, null, null , null, null, Resolution.getTransformationMatrix(this.screen_source.Camera.View));

			this.utm.Draw(
				this.screen_source.ScreenManager.SpriteBatch,
					ConvertUnits.ToDisplayUnits(this.fire_position),
					null,
					Color.White, 0,
					SpriteEffects.None, 0, 1);

			this.screen_source.ScreenManager.SpriteBatch.End();
		}
		public override void Update(RunersTime time)
		{
			if (this.pause <= 0)
			{
				this.utm.SetScale(0, 3);
				this.utm.Update();
			}
			else
			{
				this.pause -= (float)time.stepTime.TotalSeconds;
				this.temp_pause += (float)time.stepTime.TotalSeconds;
				return;
			}


			// Example: with delay_time 0.5 and no pause, the spike triggers once more than 0.5
			// seconds have passed and is removed after more than 0.7.
			if (!this.positionSet && (time.gameTime.Subtract(this.fire_time).TotalSeconds > this.delay_time + this.temp_pause))
			{
				this.body.Position = this.fire_position;
				// HandleRoomBounds may mark the spike for removal, and in that case the collision
				// hookup below is skipped.
				this.HandleRoomBounds();
				if (remove_me)
				{
					return;
				}
				// The handler is attached only here, so no OnHit happens during the delay.
				this.body.OnCollision += this.CollisionEvent;

				this.body.CollisionCategories = Category.Cat11;

				this.positionSet = true;

                this.screen_source.TriggerPEMParticle(this.spell_source.particle_trail, this.MyPositionInPixels, this.visual_scale);
                this.screen_source.PlaySEMSoundEffect(this.body.Position, this.spell_source.s_explode, this.spell_source.s_explode_volume, 2);
			}
            else if (positionSet && (this.body != null))
			{
				// The window ends at delay_time + 0.2 after firing, plus any time spent paused.
				if (time.gameTime.Subtract(this.fire_time).TotalSeconds > this.delay_time + this.temp_pause + 0.2f)
				{
					this.body.CollisionCategories = 0;
					CleanBody();
					this.remove_me = true;
				}
			}
		}
	}
}
