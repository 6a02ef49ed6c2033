using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using Runers.ScreenSystem;
using static Runers.Utilities.Enums;
using UberLibrary;
using FarseerPhysics;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.SamplesFramework;
using Krypton.Lights;
using FarseerPhysics.Common;
using Krypton;
using Runers.Objects.Buffs;
using FarseerPhysics.Collision;
using Runers.Objects;
using Microsoft.Xna.Framework.Input.Touch;

namespace Runers.Objects
{
	/// <summary>
	/// The base class for any passive or active game object. Usually can be identified as
	/// being something in the world and not a part of the GUI. 
	/// </summary>
	public abstract class Updatable
	{
		#region Member Functions

		/// <summary>
		/// The default constructor.
		/// </summary>
		protected Updatable()
		{
		}

		#region Functions That Should Be Overridden

		/// <summary>
		/// Function is used to calculate and return the cast cooldown from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Cast Cooldown * Runer Modifiers * Buff Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentCooldown()
		{
			// The base versions log and return neutral values (1 for multipliers, 0 for levels),
			// so a missing override shows up in the console rather than as a crash.
			Console.WriteLine("Error, GetCurrentCooldown not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the global cooldown from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Global Cooldown * Runer Modifiers * Buff Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentGlobalCooldown()
		{
			Console.WriteLine("Error, GetCurrentCooldown not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the damage output from every source it can
		/// be affected by. The formula is:
		/// 
		/// (AMAZING) * Rune Modifiers * Buff Modifiers.
		/// </summary>
		public virtual float GetCurrentDamageOutput()
		{
			Console.WriteLine("Error, GetCurrentDamageOutput not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the damage input from every source it can
		/// be affected by. The formula is:
		/// 
		/// Stuff(Buff Modifiers, Armor, etc...)
		/// </summary>
		public virtual float GetCurrentDamageInput()
		{
			Console.WriteLine("Error, GetCurrentDamageInput not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the crit damage output from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Critical Damage Amount * Rune Modifiers * Buff Modifiers.
		/// </summary>
		public virtual float GetCurrentCritDamageOutput()
		{
			Console.WriteLine("Error, GetCurrentCritDamageOutput not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the crit damage input from every source it can
		/// be affected by. The formula is:
		/// 
		/// Stuff(Buff Modifiers, Armor, etc...)
		/// </summary>
		public virtual float GetCurrentCritDamageInput()
		{
			Console.WriteLine("Error, GetCurrentCritDamageInput not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the crit chance from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Critical Chance * Rune Modifiers * Buff Modifiers.
		/// 
		/// The number returned is a percentage from 0 to 1 (0 is 0%, 1 is 100%).
		/// </summary>
		public virtual float GetCurrentCritChance()
		{
			Console.WriteLine("Error, GetCurrentCritChance not overridden by: " + this.GetType().ToString());
			// The neutral value here is 1, which as a chance means every hit would crit.
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the movespeed from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Movespeed * Buff Modifiers * Runer Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentMoveSpeed()
		{
			Console.WriteLine("Error, GetCurrentMoveSpeed not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the size multiplier from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Size * Buff Modifiers * Runer Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentDensityMultiplier()
		{
			Console.WriteLine("Error, GetCurrentDensityMultiplier not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the component level of the input component.
		/// </summary>
		public virtual int GetCurrentRuneLevel(int x)
		{
			Console.WriteLine("Error, GetCurrentRuneLevel not overridden by: " + this.GetType().ToString());
			return 0;
		}

		/// <summary>
		/// Function is used to calculate and return the unclamped rune level of the input component.
		/// </summary>
		public virtual int GetCurrentUnclampedRuneMod(int x)
		{
			Console.WriteLine("Error, GetCurrentUnclampedRuneMod not overridden by: " + this.GetType().ToString());
			return 0;
		}

		/// <summary>
		/// Function is used to calculate and return the size of bullets from every source it can
		/// be affected by. The formula is:
		/// 
		/// Bullet Base Size * Runer Modifiers * Buff Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentBulletSize()
		{
			Console.WriteLine("Error, GetCurrentBulletSize not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the movespeed of bullets from every source it can
		/// be affected by. The formula is:
		/// 
		/// Bullet Base Velocity * Runer Modifiers * Buff Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentBulletSpeed()
		{
			Console.WriteLine("Error, GetCurrentBulletSpeed not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the bullet density modifier from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Bullet Density * Runer Modifiers * Buff Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentBulletDensity()
		{
			Console.WriteLine("Error, GetCurrentBulletDensity not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the bullet lifetime modifier from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Bullet Duration * Runer Modifiers * Buff Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentBulletDuration()
		{
			Console.WriteLine("Error, GetCurrentBulletDuration not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the lifetime modifier of buffs from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Buff Duration * Runer Modifiers * Buff Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentBuffDuration()
		{
			Console.WriteLine("Error, GetCurrentBuffDuration not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to calculate and return the accuracy modifier from every source it can
		/// be affected by. The formula is:
		/// 
		/// Base Accuracy * Runer Modifiers * Buff Modifiers * Other things.
		/// </summary>
		public virtual float GetCurrentAccuracy()
		{
			Console.WriteLine("Error, GetCurrentAccuracy not overridden by: " + this.GetType().ToString());
			return 1.0f;
		}

		/// <summary>
		/// Function is used to return the knockback multiplier; 1 where nothing changes it.
		/// </summary>
		public virtual float GetCurrentKnockback()
		{
			return 1.0f;
		}

		/// <summary>
		/// Function used by projectiles to hurt something they hit. It is called by whatever
		/// hits something on the other object. Example, if enemy crashes into player, Update
		/// of enemy body would call:
		/// 
		/// player.OnHit(enemy).
		/// 
		/// OnHit is overridden in certain classes. Buffs that alter damage would make changes
		/// in OnHit().
		/// </summary>
		public virtual bool OnHit(Updatable obj)
		{
			Console.WriteLine("Error, OnHit not overridden by: " + this.GetType().ToString());
			return false;
		}

		/// <summary>
		/// Function used to handle all logic for a given Updatable.
		/// </summary>
		public virtual void Update(RunersTime time)
		{
		}

		/// <summary>
		/// Function the screen calls for every Updatable after the physics step of the frame.
		/// </summary>
		public virtual void PostPhysicsUpdate(RunersTime time)
		{
		}

		/// <summary>
		/// Function used to draw a given Updatable.
		/// </summary>
		public virtual void Draw(RunersTime time)
		{
		}

		/// <summary>
		/// Function used to draw the ground of a given Updatable.
		/// </summary>
		public virtual void DrawGround(RunersTime time)
		{
		}

		/// <summary>
		/// Function used to load textures for a given Updatable.
		/// </summary>
		public virtual void LoadContent()
		{
		}

		/// <summary>
		/// Function used to setup initial data for a given Updatable.
		/// </summary>
		public virtual void Setup()
		{
			Console.WriteLine("Error, Setup() not overridden by: " + this.GetType().ToString());
		}

		/// <summary>
		/// Function handles the removal of a runeset or spell.
		/// </summary>
		public virtual void RemoveCallback()
		{
		}

		/// <summary>
		/// Function kills the Updatable.
		/// </summary>
		public virtual void Die()
		{
			Globals.ERROR("Die not overridden for " + this.GetType().ToString());
		}

		#endregion

		#region Deactivate and Activate General Functions

		/// <summary>
		/// Function deactivates the updatable.
		/// </summary>
		public virtual void Deactivate()
		{
			// Inactive disables both the light and the physics body, so the object stops colliding
			// as well as drawing light.
			this.active = ActiveState.Inactive;

			if (this.light != null)
			{
				this.light.Deactivate();
			}

			if (this.body != null)
			{
				this.body.Enabled = false;
			}
		}

		/// <summary>
		/// Function activates updatable.
		/// </summary>
		public virtual void Activate()
		{
			this.active = ActiveState.Active;

			if (this.light != null)
			{
				this.light.Activate();
			}

			if (this.body != null)
			{
				this.body.Enabled = true;
			}
		}

		/// <summary>
		/// Function activates in draw mode.
		/// </summary>
		public virtual void ActivateDraw()
		{
			// Draw mode turns the light on but leaves the body's enabled state as it was.
			this.active = ActiveState.Draw;

			if (this.light != null)
			{
				this.light.Activate();
			}
		}

		#endregion

		#region Functions For Checking States on Updatables

		/// <summary>
		/// Function checks if this Updatable is stunned.
		/// </summary>
		public bool IsStunned()
		{
			foreach (Buff b in this.buffs)
			{
				// Status effects are flags, so one buff can carry several; any single buff with
				// the flag is enough.
				if ((b.status_effects & Buff.BuffStatus.Stun) == Buff.BuffStatus.Stun)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Function checks if this Updatable is sleeping.
		/// </summary>
		public bool IsSleeped()
		{
			foreach (Buff b in this.buffs)
			{
				if ((b.status_effects & Buff.BuffStatus.Sleep) == Buff.BuffStatus.Sleep)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Function checks if this Updatable is banished.
		/// </summary>
		public bool IsBanished()
		{
			foreach (Buff b in this.buffs)
			{
				if ((b.status_effects & Buff.BuffStatus.Banish) == Buff.BuffStatus.Banish)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Function checks if this Updatable is phased.
		/// </summary>
		public bool IsPhased()
		{
			foreach (Buff b in this.buffs)
			{
				if ((b.status_effects & Buff.BuffStatus.Phase) == Buff.BuffStatus.Phase)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Function checks if this Updatable is bite proof.
		/// </summary>
		public bool IsBiteProof()
		{
			foreach (Buff b in this.buffs)
			{
				if ((b.status_effects & Buff.BuffStatus.BiteProof) == Buff.BuffStatus.BiteProof)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Function is called when we make physical contact with another object.
		/// </summary>
		public virtual bool BeginContact(Contact contact)
		{
			return true;
		}

		/// <summary>
		/// Function is called when we finish physically contacting with another object.
		/// </summary>
		public virtual void EndContact(Contact contact)
		{
		}

		#endregion

		#region Helper Functions

		/// <summary>
		/// Applies accuracy modifier to some direction we intend to cast a spell in. Original direction
		/// is a normal vector.
		/// </summary>
		public Vector2 ApplyAccuracy(Vector2 original_direction, float accuracy)
		{
			// A negative accuracy reports an error and returns a zero vector; callers that
			// normalise or scale the result will get no direction at all.
			if (accuracy < 0)
			{
				Globals.ERROR("Accuracy out of bounds");
				return Vector2.Zero;
			}

			// Accuracy of 1 or more skips the random spread entirely and returns the input
			// direction unchanged, so no normalisation happens on this path.
			if (accuracy >= 1.0f)
			{
				return original_direction;
			}

			// Accuracy in [0, 1) maps linearly to a spread of 0..30 degrees, then truncates to
			// int. Example: accuracy 0.5 gives Lerp(0, 30, 0.5) = 15, so the offset is a random
			// whole value from -15 up to 14 (with an exclusive upper bound, since RandomInt gets
			// 30 and 15 is subtracted).
			int radial_error = (int)MathHelper.Lerp(0, 30, 1 - accuracy);

			Vector2 error_direction_offset = uber_Misc.RotateAboutOrigin(
				original_direction,
				Vector2.Zero,
				Globals.RandomInt(radial_error * 2) - radial_error
			);

			// Rotation can leave small length drift, so the result is renormalised; a zero input
			// direction stays unusable here.
			error_direction_offset.Normalize();

			return error_direction_offset;
		}

		/// <summary>
		/// Destroy all bullets related to a spell.
		/// </summary>
		public void DestroyAllBullets()
		{
			if (this.updatable_type == UpdatableType.Player)
			{
				for (int i = 0; i < this.spells.Count; i++)
				{
					if (this.spells[i] != null)
					{
						// The loop always reads index 0 (j never advances) and removes the head
						// each pass, so it runs until the list is empty.
						for (int j = 0; j < this.spells[i].bullets.Count; j--, j++)
						{
							this.spells[i].bullets[j].CleanBody();
							// Removal is from the front, matching index j which stays 0; changing
							// either one alone would skip or repeat bullets.
							this.spells[i].bullets.RemoveAt(0);
						}
					}
				}
			}

			if (this.updatable_type == UpdatableType.Enemy)
			{
				// Enemies keep their spells inside bm, not in the spells list, so this branch
				// reaches them through the Enemy cast.
				for (int i = 0; i < (this as Enemy).bm.spells.Count; i++)
				{
					if ((this as Enemy).bm.spells[i] != null)
					{
						// Same draining pattern as the player branch: j stays 0 and the head
						// bullet is removed each pass.
						for (int j = 0; j < (this as Enemy).bm.spells[i].spell.bullets.Count; j--, j++)
						{
							if ((this as Enemy).bm.spells[i].spell.bullets[j].body != null)
							{
								(this as Enemy).bm.spells[i].spell.bullets[j].body.Dispose();
								(this as Enemy).bm.spells[i].spell.bullets[j].body = null;
							}
							(this as Enemy).bm.spells[i].spell.bullets.RemoveAt(0);
						}
					}
				}
			}
		}

		/// <summary>
		/// Function checks if some object is within the room bounds, otherwise removes it.
		/// </summary>
		public void HandleRoomBounds(ref Body b, PhysicsGameScreen source)
		{
			if (b != null)
			{
				// Only the room's bounding box is tested, using the current room of screen_source
				// rather than the source argument.
				if (!this.screen_source.current_room.InsideRoomBoundingBox(b.Position))
				{
					this.CleanBody(ref b);
					// The object is flagged for removal after its body is disposed, so the owning
					// loop drops it on its next pass.
					this.remove_me = true;
				}
			}
		}

		/// <summary>
		/// Function displays floating combat text when this Updatable takes damage.
		/// </summary>
		public void EmitCombatText(float damage_taken, float direction_radians)
		{
			//Don't create text if it is disabled for some reason.
			if (!Globals.combat_text_enabled)
			{
				return;
			}

			//Don't create text if we have no body or no damage taken.
			if (this.body == null || damage_taken <= 0.0f)
			{
				return;
			}

			Vector2 normal = uber_Misc.GetDirectionVectorFromRadians(direction_radians);

			uber_String damage_string = new uber_String(damage_taken.ToString("0.##"));
			// The text starts 20 pixels from the centre along the hit direction and drifts 100
			// pixels further over 60 frames, fading out over the first 30.
			Vector2 position = Vector2.Add(this.MyPositionInPixels, Vector2.Multiply(normal, 20.0f));
			Vector2 final_position = Vector2.Add(position, Vector2.Multiply(normal, 100.0f));

			damage_string.add_position(
				position.X,
				position.Y,
				final_position.X,
				final_position.Y,
				60.0f
			);
			damage_string.add_scale(0.7f, 0.7f, 60.0f);
			damage_string.add_opacity(1.0f, 0.0f, 30.0f);
			damage_string.add_color(Color.Black, Color.Black, 60);

			this.screen_source.sh.add(damage_string);
		}

		/// <summary>
		/// Function is an overload of the above.
		/// </summary>
		public void EmitCombatText(float damage_taken, Updatable u)
		{
			//Don't create text if it is disabled for some reason.
			if (!Globals.combat_text_enabled)
			{
				return;
			}

			//Don't create text if we have no body or no damage taken.
			if (this.body == null || damage_taken <= 0.0f)
			{
				return;
			}

			// If the hitter is none of the three known kinds, the normal stays zero and the text
			// neither offsets nor moves.
			Vector2 normal = Vector2.Zero;

			if (u is Bullet)
			{
				normal = (u as Bullet).direction;
			}

			if (u is BuffPlacer)
			{
				normal = (u as BuffPlacer).direction;
			}

			// An enemy's direction comes from its current behaviour, so this branch needs bm to
			// have an active behaviour.
			if (u is Enemy)
			{
				normal = (u as Enemy).bm.GetCurrentBehavior().direction;
			}

			uber_String damage_string = new uber_String(damage_taken.ToString("0.##"));
			Vector2 position = Vector2.Add(this.MyPositionInPixels, Vector2.Multiply(normal, 20.0f));
			Vector2 final_position = Vector2.Add(position, Vector2.Multiply(normal, 100.0f));

			damage_string.add_position(
				position.X,
				position.Y,
				final_position.X,
				final_position.Y,
				60.0f
			);
			damage_string.add_scale(0.7f, 0.7f, 60.0f);
			damage_string.add_opacity(1.0f, 0.0f, 30.0f);
			damage_string.add_color(Color.Black, Color.Black, 60);
			// Unlike the radians overload, this one sets the floating combat text font explicitly.
			damage_string.add_font(this.screen_source.ScreenManager.Fonts.FloatingCombatTextFont);

			this.screen_source.sh.add(damage_string);
		}

		/// <summary>
		/// Function handles drawing text in a queue.
		/// </summary>
		protected void HandleStatusQueue(RunersTime time)
		{
			if (this.body != null && this.status_text_queue != null)
			{
				if (this.status_text_queue.Count > 0)
				{
					// At most one queued status string is shown every 0.25 seconds so several
					// effects applied at once don't overlap.
					if (uber_Misc.has_time_expired(0.25f, this.last_status_text_time, time))
					{
						uber_String us = this.status_text_queue.Dequeue();
						Vector2 display = this.MyPositionInPixels;
						us.add_position(
							display.X,
							display.Y,
							display.X,
							display.Y - 80.0f,
							60.0f
						);
						us.add_font(this.screen_source.ScreenManager.Fonts.DetailsFont);
						this.screen_source.sh.add(us);
						// The timestamp is updated only when text is shown, so the quarter-second
						// spacing runs from the last display.
						this.last_status_text_time = time.gameTime;
					}
				}
			}
		}

		/// <summary>
		/// Creates text that appears above us. For example when we get sleeped, we say Sleeped.
		/// </summary>
		public void CreateStatusText(string text, Color color)
		{
			this.CreateStatusText(text, color, color);
		}

		/// <summary>
		/// Creates text that appears above us. For example when we get sleeped, we say Sleeped and it wiggles
		/// a little.
		/// </summary>
		public void CreateStatusText(string text, Color color, Color wiggle_color)
		{
			if (Globals.status_text_enabled)
			{
				// Text is only queued while there is a body; it gets its position later when it is
				// dequeued.
				if (this.body != null)
				{
					uber_String u = new uber_String(text);
					u.add_opacity(1.0f, 0.0f, 60.0f);
					// The colour cycles between color and wiggle_color every 2 frames and
					// reverses, which gives the wiggle; passing the same colour twice gives steady
					// text.
					u.add_color(
						color,
						wiggle_color,
						2,
						0,
						uber_String.ColorMode.linear,
						uber_String.ColorLoopBehavior.reverse
					);

					this.status_text_queue.Enqueue(u);
				}
			}
		}

		/// <summary>
		/// Function applies bullet states when self is a bullet that collides with something
		/// or remaining active.
		/// </summary>
		public BulletStateRetcode ApplyBulletStates(Updatable target, ref Updatable source)
		{
			//Only applies for bullets.
			if (source.updatable_type != UpdatableType.Bullet)
			{
				return BulletStateRetcode.NothingToDo;
			}

			//Only applies to targets the bullet can hit.
			bool can_hit_valid_target = false;

			if (target.updatable_type == UpdatableType.Enemy)
			{
				can_hit_valid_target = true;
			}

			if (target.updatable_type == UpdatableType.Player)
			{
				can_hit_valid_target = true;
			}

			if (target.updatable_type == UpdatableType.Destructible)
			{
				can_hit_valid_target = true;
			}

			if (can_hit_valid_target == false)
			{
				return BulletStateRetcode.NothingToDo;
			}

			//The return value.
			BulletStateRetcode bsr = BulletStateRetcode.NothingToDo;

			// Source is known to be a bullet from the type check above, so this cast is expected
			// to succeed.
			Bullet bullet = source as Bullet;

			//Take care of crits.
			if (bullet.spell_cast_data.is_crit)
			{
				//Apply damage.
				bullet.damage *=
					bullet.spell_cast_data.base_crit_damage_modifier *
					((target is Entity) ? (target as Entity).GetCurrentCritDamageInput() : 1.0f);

				//Play the critical hit sound.
				bullet.screen_source.PlaySEMSoundEffect(target.body.Position, bullet.screen_source.s_crit, 0.13f, 3);

				//Play a lightning bolt announcing that a crit was performed.
				if (bullet.spell_source.owner != null && bullet.spell_source.owner.body != null)
				{
					LightningDrawer.DrawLightning(
						bullet.spell_source.owner.body.Position,
						target.body.Position,
						4.0f,
						2.0f,
						target.screen_source,
						Color.Yellow,
						80,
						5
					);
				}

				//Handle crit effects.
				bullet.ApplyCritEffects(target);
			}

			//Loop through all the bullet states this bullet contains.
			if (bullet.spell_cast_data.bullet_states.Count == 0)
			{
				return BulletStateRetcode.NothingToDo;
			}

			// A copy is taken before states are removed, so the states handled through bs_list are
			// consumed only from the copy and stay on the bullet for later hits.
			List<BulletState> bs_list = new List<BulletState>();
			bs_list.AddRange(bullet.spell_cast_data.bullet_states);

			//Deific Assassin bullets perform a large AOE.
			while (bullet.spell_cast_data.bullet_states.Exists(x => x.unique_object_id == 0))
			{
				// States handled here are removed from the bullet's own list, so each of these
				// effects fires once per bullet, unlike the copy-based effects below.
				bullet.spell_cast_data.bullet_states.RemoveAt(
					bullet.spell_cast_data.bullet_states.FindIndex(x => x.unique_object_id == 0)
				);


				//Becomes a hit-multiple-times.
				bullet.bullet_data.can_hit_multiple_times = true;

				//Massive AOE.
				if (source.body != null)
				{
					uber_Misc.AOEHit(
						screen_source,
						source,
						source.body.Position,
						Spell_Deific_Assassin.aoe_radius,
						Spell_Deific_Assassin.PerformAOE,
						bullet.GetPotentialAllVictimTypes()
					);
				}
			}

			//Deal serpentfolk buffs if nothing was hit.
			while (bullet.spell_cast_data.bullet_states.Exists(x => x.unique_object_id == 5))
			{
				// The serpentfolk buff is applied only when the cast has hit nothing so far; the
				// state is removed either way.
				if (bullet.spell_cast_data.hit_something == false)
				{
					BulletState bs = bullet.spell_cast_data.bullet_states.Find(state => state.unique_object_id == 5);

					if (bs != null)
					{
						(bs as Race_Serpentfolk_State).serpentfolk_buff.ApplyBuffChange(bullet.spell_cast_data.is_crit);
					}
				}

				bullet.spell_cast_data.bullet_states.RemoveAt(
					bullet.spell_cast_data.bullet_states.FindIndex(x => x.unique_object_id == 5)
				);
			}

			//Apply the Mystic Seas debuff.
			while (bs_list.Exists(x => x.unique_object_id == 2))
			{
				bs_list.RemoveAt(
					bs_list.FindIndex(x => x.unique_object_id == 2)
				);

				//Cannot buff destructibles.
				if (target.updatable_type != UpdatableType.Destructible)
				{
					Spell_Mystic_Seas_Debuff smsd = new Spell_Mystic_Seas_Debuff(bullet.spell_source);
					smsd.TotalRecalculate();
					smsd.CreateStatusTexts(target);
					target.buffs.Add(smsd);
				}
			}

			//Apply the Mystic Skies debuff.
			while (bs_list.Exists(x => x.unique_object_id == 3))
			{
				bs_list.RemoveAt(
					bs_list.FindIndex(x => x.unique_object_id == 3)
				);

				//Cannot buff destructibles.
				if (target.updatable_type != UpdatableType.Destructible)
				{
					Spell_Mystic_Skies_Debuff smsd = new Spell_Mystic_Skies_Debuff(bullet.spell_source);
					smsd.TotalRecalculate();
					smsd.CreateStatusTexts(target);
					target.buffs.Add(smsd);
				}
			}

			//Multiply hit damage by amount depending on target percent hp remaining.
			while (bs_list.Exists(x => x.unique_object_id == 4))
			{
				int index = bs_list.FindIndex(x => x.unique_object_id == 4);

				//Cannot buff destructibles.
				if (target.updatable_type != UpdatableType.Destructible)
				{
					Spell_Cull_State c_state = bs_list[index] as Spell_Cull_State;

					// This is a ratio of hp, so percent_threshold is compared as a fraction, for
					// example 30 of 100 hp gives 0.3.
					if ((target as Entity).current_hp / (target as Entity).max_hp <= c_state.percent_threshold)
					{
						bullet.damage *= c_state.percent_bonus_damage;
					}
				}

				bs_list.RemoveAt(index);
			}
			

			//Preform slow burn accumulation.
			while (bs_list.Exists(x => x.unique_object_id == 1))
			{
				int index = bs_list.FindIndex(x => x.unique_object_id == 1);

				//Cannot accumulate burns on destructibles.
				if (target.updatable_type == UpdatableType.Destructible)
				{
					// Breaking leaves any remaining slow burn states unused for this hit;
					// destructibles never gain burns.
					break;
				}

				Spell_Slow_Burn_DoT sbDoT = new Spell_Slow_Burn_DoT(bullet.spell_source);
				sbDoT.TotalRecalculate();

				// Burn damage is the current bullet damage, already including any crit and cull
				// multipliers, times a factor from the fire rune level.
				sbDoT.dot_damage = bullet.damage *
					MasterSpellObject.master_spell_list[62].
					component_data[0].calculation_function((bs_list[index] as Spell_Slow_Burn_State).fire_rune_level);

				sbDoT.dot_duration =
					MasterSpellObject.master_spell_list[62].
					component_data[1].calculation_function((bs_list[index] as Spell_Slow_Burn_State).dark_rune_level);

				target.buffs.Add(sbDoT);
				target.CreateStatusText("Burning", Color.OrangeRed);
				bs_list.RemoveAt(index);

				// When a burn is applied the caller is told not to deal direct damage; the hit
				// turns into the damage over time instead.
				bsr |= BulletStateRetcode.DontHurtEnemy;
			}

			return bsr;
		}

		/// <summary>
		/// Function applies forces to this object.
		/// </summary>
		public virtual void ApplyForce(Vector2 direction, float amplitude)
		{
		}

		/// <summary>
		/// Static function creates a damage display when something bleeds or poisons over time.
		/// </summary>
		public static void GenerateDoTDamageText(Vector2 org, int amount, PhysicsGameScreen screen)
		{
			//Show combat text.
			if (Globals.combat_text_enabled)
			{
				// Each component is in [-1, 1), so the drift direction is random and not unit
				// length; its length changes how far the text travels.
				Vector2 direction = new Vector2(
					Globals.RandomFloat(2.0f) - 1,
					Globals.RandomFloat(2.0f) - 1
				);

				uber_String damage_string = new uber_String(amount.ToString());
				// org is in simulation units and is converted to display units before the pixel
				// offsets are added.
				Vector2 position = Vector2.Add(ConvertUnits.ToDisplayUnits(org), Vector2.Multiply(direction, 20.0f));
				Vector2 final_position = Vector2.Add(position, Vector2.Multiply(direction, 100.0f));

				damage_string.add_position(
					position.X,
					position.Y,
					final_position.X,
					final_position.Y,
					60.0f
				);
				damage_string.add_scale(0.65f, 0.65f, 60.0f);
				damage_string.add_opacity(1.0f, 0.0f, 30.0f);
				damage_string.add_color(Color.Black, Color.Black, 60);

				screen.sh.add(damage_string);
			}
		}

		/// <summary>
		/// Function deactivates the light.
		/// </summary>
		public void DeactivateLight()
		{
			if (this.light != null)
			{
				this.light.Deactivate();
			}
		}

		/// <summary>
		/// Function activates the light.
		/// </summary>
		public void ActivateLight()
		{
			if (this.light != null)
			{
				this.light.Activate();
			}
		}

		/// <summary>
		/// Function calculates effect of an input component on some spell.
		/// </summary>
		public virtual float GetComponent(Spell s, int x)
		{
			// The rune level is clamped to this object's bounds for component x, by default -10 to
			// 10; x must index both component_data and component_bounds.
			int level = uber_Misc.ClampInt(
				s.GetTotalRuneLevel((int)s.spell_data.component_data[x].component_rune),
				this.component_bounds[x].X,
				this.component_bounds[x].Y
			);

			return s.spell_data.component_data[x].calculation_function(level);
		}

		/// <summary>
		/// Function loads the light with a given texture, range, color, color scale, intensity, shadowtype, and whether or not the light
		/// is enabled or disabled at first.
		/// </summary>
		public virtual void LoadLight(PhysicsGameScreen screen, Texture2D lightTexture, float range, Color lightColor, float colorScale = 1f, float intensity = 1f, ShadowType shadowType = ShadowType.Illuminated, bool isOn = true, bool attached = true)
		{
			if (lightTexture != null && screen.ScreenManager != null && ((FarseerPhysicsGame)screen.ScreenManager.Game) != null && ((FarseerPhysicsGame)screen.ScreenManager.Game).krypton != null)
			{
				// Any previous light is removed from Krypton first, so reloading doesn't leave
				// orphaned lights.
				this.CleanLight();

				this.light = new Light2D();
				this.light.Texture = lightTexture;
				this.light.Range = range;
				this.light.Color = Color.Multiply(lightColor, colorScale);
				this.light.Intensity = intensity;
				this.light.ShadowType = shadowType;

				// The light starts on or off as isOn asks; the attached argument is not read.
				this.light.IsOn = isOn;

				((FarseerPhysicsGame)screen.ScreenManager.Game).krypton.Lights.Add(this.light);
			}
		}

		/// <summary>
		/// Loads the light for a bolt drawn along path (world units) and sets it at the middle of
		/// the path. The lifetime argument is not read.
		/// </summary>
		public void LoadLight(PhysicsGameScreen screen, Texture2D lightTexture, float range, Color lightColor, float colorScale, float intensity, ShadowType shadowType, bool isOn, List<Vector2> path, float lifetime = 0f)
		{
			LoadLight(screen, lightTexture, range, lightColor, colorScale, intensity, shadowType, isOn);
			if (this.light != null && path != null && path.Count > 0)
			{
				Vector2 middle = ConvertUnits.ToDisplayUnits(path[path.Count / 2]);
				this.light.X = middle.X;
				this.light.Y = middle.Y;
			}
		}

		/// <summary>
		/// Function loads the light with range, color, color scale, intensity, shadowtype, and whether or not the light
		/// is enabled or disabled at first.
		/// </summary>
		public virtual void LoadLight(PhysicsGameScreen screen, float range, Color lightColor, float colorScale, float intensity, ShadowType shadowType, bool isOn)
		{
			if (screen.mLightTexture != null && screen.ScreenManager != null && ((FarseerPhysicsGame)screen.ScreenManager.Game) != null && ((FarseerPhysicsGame)screen.ScreenManager.Game).krypton != null)
			{
				this.CleanLight();

				this.light = new Light2D();
				this.light.Texture = screen.mLightTexture;
				this.light.Range = range;
				this.light.Color = Color.Multiply(lightColor, colorScale);
				this.light.Intensity = intensity;
				this.light.ShadowType = shadowType;

				this.light.IsOn = isOn;

				((FarseerPhysicsGame)screen.ScreenManager.Game).krypton.Lights.Add(this.light);
			}
		}

		/// <summary>
		/// Function checks if this body is active and interacting with some list of objects of certain types.
		/// </summary>
		public bool BodyContactsObject(List<Updatable> objects, params UpdatableType[] types)
		{
			foreach (Updatable u in objects)
			{
				if (u.body != null)
				{
					if (u != this)
					{
						// Only bodies of the listed types, other than this one, are tested for
						// overlap; this body must not be null.
						if (Array.Exists(types, m => m == u.updatable_type) && uber_Misc.BodiesCollide(this.body, u.body))
						{
							return true;
						}
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Function checks if this body is interacting with some object at a given point.
		/// </summary>
		public Updatable PointContactsObject(Vector2 location, params UpdatableType[] types)
		{
			List<Fixture> fixtures = this.screen_source.World.TestPointAll(location);

			foreach (Fixture f in fixtures)
			{
				if (f.Body.UserData != null)
				{
					// The first fixture at the point with a matching type wins; UserData is
					// assumed to be an Updatable.
					if (Array.Exists(types, type => type == (f.Body.UserData as Updatable).updatable_type))
					{
						return (f.Body.UserData as Updatable);
					}
				}
			}

			return null;
		}

		/// <summary>
		/// Function enforces a max speed cap.
		/// </summary>
		public void EnforceMaxSpeed(float max_speed)
		{
			// Velocity is scaled down 2 percent per pass until it is within the cap, so direction
			// is kept and the final speed lands just under max_speed.
			while (this.body.LinearVelocity.Length() > max_speed)
			{
				this.body.LinearVelocity *= 0.98f;
			}
		}

		/// <summary>
		/// Function enforces a min speed cap.
		/// </summary>
		public void EnforceMinSpeed(float min_speed)
		{
			// A zero velocity is left alone, since scaling it can never reach the minimum and
			// would loop forever.
			while (this.body.LinearVelocity != Vector2.Zero && this.body.LinearVelocity.Length() < min_speed)
			{
				this.body.LinearVelocity *= 1.02f;
			}
		}

		/// <summary>
		/// Removes every buff, each through RemoveBuff so its removal callback runs.
		/// </summary>
		public void ClearBuffs()
		{
			while (this.buffs.Count > 0)
			{
				this.RemoveBuff(0);
			}
		}

		/// <summary>
		/// Function removes a buff that applies.
		/// </summary>
		public virtual void RemoveBuff(int index)
		{
			// The removal callback runs before the buff leaves the list, so it can still see the
			// buff in place.
			if (this.buffs[index].buff_data != null && this.buffs[index].buff_data.callback_removed != null)
			{
				this.buffs[index].buff_data.callback_removed(this.buffs[index]);
			}

			this.buffs.RemoveAt(index);
		}

		/// <summary>
		/// Function removes an id from the recently hit list.
		/// </summary>
		public void RemoveFromRecentlyHitBy(int id)
		{
			// Destructible is checked first and returns, so an object is only handled as one kind.
			if (this is Destructible)
			{
				(this as Destructible).recently_hit_by.Remove(id);
				return;
			}

			if (this is Entity)
			{
				(this as Entity).recently_hit_by.Remove(id);
			}
		}

		/// <summary>
		/// Function called when we move rooms.
		/// </summary>
		public virtual void RoomChangeCallback()
		{
		}

		/// <summary>
		/// Function checks if the category of a given fixture is within a set of categories.
		/// </summary>
		public bool FixtureInCategories(Fixture b, params Category[] categories)
		{
			foreach (Category c in categories)
			{
				if (b.Body.CollisionCategories == c)
				{
					return true;
				}
			}

			return false;
		}

		/// <summary>
		/// Function cleans up the body without needing a reference to it.
		/// </summary>
		public void CleanBody()
		{
			this.CleanLight();
			// The light is removed before the body so no light outlives this object's physics.
			this.CleanBody(ref this.body);
		}

		/// <summary>
		/// Function cleans up a body given a pointer to that body.
		/// </summary>
		public void CleanBody(ref Body b)
		{
			//These go byebye!
			if (b != null)
			{
				// Setting the reference to null through ref lets the caller's field show the body
				// is gone, so a second call does nothing.
				b.Dispose();
				b = null;
			}
		}

		/// <summary>
		/// Function cleans up the light.
		/// </summary>
		public void CleanLight()
		{
			if (this.light != null)
			{
				((FarseerPhysicsGame)this.screen_source.ScreenManager.Game).krypton.Lights.Remove(this.light);
				this.light = null;
			}
		}

		#endregion

		/// <summary>
		/// Function counts number of buff icons this Updatable has.
		/// </summary>
		public int CountBuffIcons()
		{
			if (this.buffs == null)
			{
				return 0;
			}

			int sum = 0;

			for (int i = 0; i < this.buffs.Count; i++)
			{
				// Every buff must have buff_data with a non-null icons list.
				sum += this.buffs[i].buff_data.icons.Count;
			}

			return sum;
		}

		/// <summary>
		/// Function gets the dynamic list of spells for the game.
		/// </summary>
		public List<Spell> GetSpellsList()
		{
			if (this is Enemy)
			{
				// A new list is built for enemies on each call, so changes to it don't reach bm;
				// other types return the live spells list.
				List<Spell> s_list = new List<Spell>();

				for (int i = 0; i < (this as Enemy).bm.spells.Count; i++)
				{
					s_list.Add((this as Enemy).bm.spells[i].spell);
				}

				return s_list;
			}

			return this.spells;
		}

		/// <summary>
		/// Function gets the distance from us to the camera focus.
		/// </summary>
		public float DistanceToCamera()
		{
			if (this.body != null && this.screen_source != null)
			{
				return Vector2.Distance(this.body.Position, this.screen_source.Camera.GetSimPosition());
			}

			// Objects with no body or screen report a distance of zero, the same as one right at
			// the camera.
			return 0.0f;
		}

		/// <summary>
		/// Function determines where an updatable got it's source from.
		/// </summary>
		public string GetSourceString()
		{
			switch (this.updatable_type)
			{
				case UpdatableType.Bullet:
				{
					if ((this as Bullet).spell_source.owner != null)
					{
						return (this as Bullet).spell_source.owner.name + "'s " + (this as Bullet).spell_source.name;
					}
					else
					{
						return (this as Bullet).spell_source.name;
					}
				}
				case UpdatableType.Buffplacer:
				{
					if ((this as BuffPlacer).spell_source != null)
					{
						if ((this as BuffPlacer).spell_source.owner != null)
						{
							return (this as BuffPlacer).spell_source.owner.name + "'s " + (this as BuffPlacer).spell_source.name;
						}
						else
						{
							return (this as BuffPlacer).spell_source.name;
						}
					}
					else
					{
						return (this as BuffPlacer).placer_data.hazard_name;
					}
				}
				case UpdatableType.Enemy:
				{
					return (this as Enemy).name;
				}
				case UpdatableType.Spell:
				{
					if ((this as Spell).owner != null)
					{
						return (this as Spell).owner.name + "'s " + (this as Spell).name;
					}
					else
					{
						return (this as Spell).name;
					}
				}
				case UpdatableType.Destructible:
				{
					if ((this as Destructible).spell_source != null)
					{
						if ((this as Destructible).spell_source.owner != null)
						{
							// A destructible created by a spell is named after the owner plus its
							// own name, not the spell's name.
							return (this as Destructible).spell_source.owner.name + "'s " + (this as Destructible).name;
						}
						else
						{
							return (this as Destructible).name;
						}
					}
					else
					{
						return (this as Destructible).name;
					}
				}
				case UpdatableType.Player:
				{
					return "Player";
				}
			}

			// Any type not handled above reports an error and returns a placeholder name.
			Globals.ERROR("Error with buff types (1)");
			return "ERROR";
		}

		#endregion

		#region Variables

		/// <summary>
		/// A unique integer identifer for spells, bullets, bufferofs, and enemies.
		/// </summary>
		public int unique_instance_id = -1;

		/// <summary>
		/// A unique integer identifier for objects that are derived from this.
		/// </summary>
		public int unique_object_id = -1;

		/// <summary>
		/// Marks this object for removal from the world.
		/// </summary>
		public bool remove_me;

		/// <summary>
		/// The physical body.
		/// </summary>
		public Body body;

		/// <summary>
		/// The position of the body in display units, or zero without a body.
		/// </summary>
		public Vector2 MyPositionInPixels
		{
			get
			{
				if (this.body != null)
				{
					return ConvertUnits.ToDisplayUnits(this.body.Position);
				}

				return Vector2.Zero;
			}
		}

		/// <summary>
		/// Objects start active; Deactivate and ActivateDraw change this along with the light and
		/// body.
		/// </summary>
		public ActiveState active = ActiveState.Active;
		public TimeSpan sleep_time = TimeSpan.Zero;

		public PhysicsGameScreen screen_source;

		/// <summary>
		/// A place to store any buffs that are in effect. We only update functions on buffs
		/// that we need. Then all buffs are initialized.
		/// </summary>
		public List<Buff> buffs;

		/// <summary>
		/// A place to store any spells.
		/// </summary>
		public List<Spell> spells;

		/// <summary>
		/// A place to store any runes.
		/// </summary>
		public List<Rune> runes;

		/// <summary>
		/// The specific updatable type that we inherit.
		/// </summary>
		public UpdatableType updatable_type;

		/// <summary>
		/// The name of this updatable.
		/// </summary>
		public string name = "NONAME";

		public Queue<uber_String> status_text_queue;
		public TimeSpan last_status_text_time = TimeSpan.Zero;

		public float visual_scale = 1.0f;

		public Light2D light;
		public Script lightDieScript;
		/// <summary>
		/// One lower and upper clamp pair for each of ten components, used by GetComponent.
		/// </summary>
		public Point[] component_bounds = new Point[]
		{
			//Lower. Upper.
			new Point(-10, 10),
			new Point(-10, 10),
			new Point(-10, 10),
			new Point(-10, 10),
			new Point(-10, 10),
			new Point(-10, 10),
			new Point(-10, 10),
			new Point(-10, 10),
			new Point(-10, 10),
			new Point(-10, 10),
		};
		public bool lightFlickerUp = true;

		#endregion
	}
}
