/*
 * Defines a humanoid enemy that shoots arrows while wandering, chases loose healthpacks, runes,
 * combiner pickups and soul-rip pickups, and steals any of those it touches. Update scans the room
 * every half second and moves the behavior manager between Wander, Grab, Flee and Escape, raising
 * move speed on entering Grab and lowering it when Grab falls back to Wander. CollisionEvent moves
 * touched pickups into the private pickups list and calls Die on them. Die puts them back into the
 * room at the bandit's position, while the Escape behavior's departing callback removes the bandit
 * without returning them. LoadBehaviors must run before Update, since Update compares against the
 * behavior indices it sets.
 */
using System;
using System.Collections.Generic;
using System.Text;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Krypton;
using Krypton.Lights;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;

namespace Runers.Objects
{
	class Enemy_Bandit : Enemy
	{
		/// <summary>
		/// Pickups this bandit has stolen, filled by CollisionEvent and respawned by Die; a
		/// non-empty list is what sends Grab into Flee instead of Wander.
		/// </summary>
		private List<Pickup> pickups;
		//behaviors:

		private int behavior_0_Wander;
		/// <summary>
		/// Like behavior_0_Wander above, these hold indices returned by bm.AddBehavior, so they
		/// only mean something once LoadBehaviors has run.
		/// </summary>
		private int behavior_1_Grab;
		private int behavior_2_Flee;
		private int behavior_3_Escape;

		//spells:

		private int spell_0_Arrow;

		/// <summary>
		/// Particle handles stay -1 until LoadContent registers them; particle_escape fires every
		/// frame during Escape and particle_poof once when the bandit vanishes.
		/// </summary>
		int particle_escape = -1;
		int particle_poof = -1;

		/// <summary>
		/// Game time of the last room scan for pickups, used by Update to keep scans 0.5 seconds
		/// apart.
		/// </summary>
		TimeSpan last_pickup_check = TimeSpan.Zero;

		/// <summary>
		/// Sets stats and creates the empty stolen-pickup list; textures, sounds, body and light
		/// come later in LoadContent.
		/// </summary>
		public Enemy_Bandit(PhysicsGameScreen source, int unique_id_override)
			: base(source, unique_id_override)
		{
			this.name = GameText.BeastiaryLibraryBanditName;
			this.unique_object_id = 88;
			this.base_move_speed = 30;
			this.base_hp = 14;
			this.base_density = 1;
			this.body_size = 0.5f;
			this.xp = 5;
			this.entity_type = Utilities.Enums.EntityType.Humanoid;
			this.pickups = new List<Pickup>();
			this.shadow_size = ShadowSize.s16;
			this.shadow_offset_pixels = new Vector2(0, 12);

		}

		public override void LoadContent()
		{
			base.LoadContent();
			
			
			// Each Register call returns an integer handle that later Trigger calls use.
			particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
			particle_escape = screen_source.RegisterPEMParticle("particles/non_spell_xml/teleport_charge");
			particle_poof = screen_source.RegisterPEMParticle("particles/generic/medium_smoke");

			s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die1");
			s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die2");
			s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/die3");
			s_die_volume = 0.4f;
			s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit1");
			s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit2");
			s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/pack2/hit3");
			s_hit_volume = 0.4f;

			// Each walking animation uses three frames whose Points share one row value, plays at
			// speed 0.35, loops with the Reverse behavior and has use_movement_multiplier set.
			this.texture_left = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] {
													 new Point(0, 2),
													 new Point(1, 2),
													 new Point(2, 2)
												 });
			this.utm.SetSpeed(this.texture_left, 0.35f);
			this.utm.animations[this.texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			this.utm.animations[this.texture_left].use_movement_multiplier = true;

			this.texture_up = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] {
													 new Point(0, 4),
													 new Point(1, 4),
													 new Point(2, 4)
												 });
			this.utm.SetSpeed(this.texture_up, 0.35f);
			this.utm.animations[this.texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			this.utm.animations[this.texture_up].use_movement_multiplier = true;

			this.texture_down = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] {
													 new Point(0, 1),
													 new Point(1, 1),
													 new Point(2, 1)
												 });
			this.utm.SetSpeed(this.texture_down, 0.35f);
			this.utm.animations[this.texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			this.utm.animations[this.texture_down].use_movement_multiplier = true;

			this.texture_right = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] {
													 new Point(0, 3),
													 new Point(1, 3),
													 new Point(2, 3)
												 });
			this.utm.SetSpeed(this.texture_right, 0.35f);
			this.utm.animations[this.texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			this.utm.animations[this.texture_right].use_movement_multiplier = true;

			// Cast-up reuses exactly the walking-up frames; unlike the walking set, no SetSpeed
			// call is made for any cast animation.
			this.texture_cast_up = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] {
													 new Point(0, 4),
													 new Point(1, 4),
													 new Point(2, 4)
												 });

			this.utm.animations[this.texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			this.utm.animations[this.texture_cast_up].use_movement_multiplier = true;

			this.texture_cast_right = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] {
													 new Point(0, 7),
													 new Point(1, 7),
													 new Point(2, 7)
												 });
			this.utm.animations[this.texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			this.utm.animations[this.texture_cast_right].use_movement_multiplier = true;

			this.texture_cast_down = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] {
													 new Point(0, 5),
													 new Point(1, 5),
													 new Point(2, 5)
												 });
			this.utm.animations[this.texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			this.utm.animations[this.texture_cast_down].use_movement_multiplier = true;

			this.texture_cast_left = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] {
													 new Point(0, 6),
													 new Point(1, 6),
													 new Point(2, 6)
												 });
			this.utm.animations[this.texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			this.utm.animations[this.texture_cast_left].use_movement_multiplier = true;

			// Hurt poses are single frames whose Points share row value 8, each given SetPause
			// with 10.
			this.texture_hurt_left = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] { new Point(2, 8) });

			this.utm.SetPause(this.texture_hurt_left, 10);

			this.texture_hurt_up = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] { new Point(3, 8) });

			this.utm.SetPause(this.texture_hurt_up, 10);

			this.texture_hurt_down = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] { new Point(0, 8) });

			this.utm.SetPause(this.texture_hurt_down, 10);

			this.texture_hurt_right = utm.RegisterAnimation(
					screen_source.ScreenManager, "enemies/bandit/bandit",
					32, 0, 32, 0, 4, 10
					, new Vector2(16, 18), new Point[] { new Point(1, 8) });

			this.utm.SetPause(this.texture_hurt_right, 10);

			// Walking-down is the default animation.
			this.utm.SetStandardAnimation(this.texture_down);

			// These delegates plug the bandit into the base Enemy routines for hit and death
			// sounds, hurt and cast poses and facing, choosing the three-sound and four-direction
			// variants.
			this.on_hit_sound_function = new Enemy.OnHitSoundFunction(OnHitSoundFunction3);
			this.die_sound_function = new Enemy.DieSoundFunction(DieSoundFunction3);
			this.on_hit_texture_function = new OnHitTextureFunction(OnHitTextureFunction4D);
			this.spell_cast_texture_function = new SpellCastTextureFunction(SpellCastTextureFunction4DTimed);
			this.update_direction_texture_function = new UpdateDirectionTextureFunction(UpdateDirectionTextureFunction4D);

			// The body and light are created only after all stats and animations are set.
			this.CreateStandardBody();
			this.LoadLight(screen_source, screen_source.mLightTexture, 50, Color.White, 1, 0.5f,
				ShadowType.Illuminated, true, true);
		}

		/// <summary>
		/// Only bodies in Cat5 whose UserData is one of the four stealable pickup types are stolen,
		/// and every live contact still falls through to base.CollisionEvent, whose result is
		/// returned.
		/// </summary>
		public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
		{



			// Once flagged for removal or bodiless, the bandit ignores contacts and returns false
			// without calling the base.
			if (this.remove_me || this.body == null) return false;


			if (b.Body.CollisionCategories == Category.Cat5)
			{
				Pickup po = b.Body.UserData as Pickup;
				if (po != null)
				{
					// Update filters on the same four types, so the bandit only chases what it can
					// take.
					if (po is Healthpack || po is Rune || po is CombinerPickup || po is Trait_Soul_Rip_Pickup)
					{
						CreateStatusText(GameText.StatusStolen, Color.Yellow, Color.Lime);
						po.GrabSoundAndText(this);
						pickups.Add(po);
						// The instance stays in the list after Die is called on it, so the
						// bandit's own Die can bring the same object back.
						po.Die();
					}
				}
			}
			return base.CollisionEvent(a, b, c);
		}
		/// <summary>
		/// Builds four behaviors whose indices Update relies on; the arrow spell is added to
		/// Wander's can_shoot_spells only.
		/// </summary>
		public override void LoadBehaviors()
		{
			this.bm = new BehaviorManager();
			behavior_0_Wander = bm.AddBehavior();
			behavior_1_Grab = bm.AddBehavior();
			behavior_2_Flee = bm.AddBehavior();
			behavior_3_Escape = bm.AddBehavior();
			spell_0_Arrow = this.bm.AddSpell(new Spell_Arrow(this, false, -1));

			bm.spells_defined_per_behavior = true;

			bm.behaviors[behavior_0_Wander].title = "Wander";
			bm.behaviors[behavior_0_Wander].can_shoot_spells.Add(spell_0_Arrow);
			bm.behaviors[behavior_0_Wander].look_at_target = true;
			bm.behaviors[behavior_0_Wander].new_target_closest_hostile = true;
			bm.behaviors[behavior_0_Wander].moves_regarding_target = true;
			bm.behaviors[behavior_0_Wander].strafe_if_in_preffered_distance = true;
			bm.behaviors[behavior_0_Wander].preferred_distance = 20;

			bm.behaviors[behavior_1_Grab].title = "Grab";
			
			bm.behaviors[behavior_1_Grab].look_at_target = true;
			bm.behaviors[behavior_1_Grab].new_target_closest_hostile = true;
			bm.behaviors[behavior_1_Grab].moves_regarding_target = true;
			// Grab aims at a Pickup-type target and wants to close to 0.1, near enough to touch it
			// and trigger CollisionEvent.
			bm.behaviors[behavior_1_Grab].preferred_distance = 0.1f;
			bm.behaviors[behavior_1_Grab].new_target_is_class_type = typeof(Pickup);


			bm.behaviors[behavior_2_Flee].title = "Flee";
			bm.behaviors[behavior_2_Flee].look_at_target = true;
			bm.behaviors[behavior_2_Flee].new_target_closest_hostile = true;
			bm.behaviors[behavior_2_Flee].moves_regarding_target = true;
			// Flee's arriving callback picks a random wall spot; once within 0.4 of it, the
			// manager moves on to Escape.
			bm.behaviors[behavior_2_Flee].arriving_callback = new BehaviorCallback(FleeCallback);
			bm.behaviors[behavior_2_Flee].move_to_point_distance_to_trigger = 0.4f;
			bm.behaviors[behavior_2_Flee].move_to_point_reached_next_behavior = behavior_3_Escape;

			bm.behaviors[behavior_3_Escape].title = "Escape";
			// Escape holds the bandit still, with look_speed 0 and shooting off, until its
			// ends_at_time of 7, and its departing callback Escaped removes it.
			bm.behaviors[behavior_3_Escape].look_speed = 0;
			bm.behaviors[behavior_3_Escape].can_shoot = false;
			bm.behaviors[behavior_3_Escape].can_move = false;
			bm.behaviors[behavior_3_Escape].departing_callback = new BehaviorCallback(Escaped);
			bm.behaviors[behavior_3_Escape].ends_at_time = 7;

		}

		/// <summary>
		/// Runs on entering Flee and sets the destination that move_to_point_distance_to_trigger is
		/// measured against.
		/// </summary>
		void FleeCallback(Behavior b)
		{
			b.move_to_point = screen_source.current_room.RandomSpotOnWall(-1, 0.5f);
		}

		/// <summary>
		/// Removes the bandit without killing it: smoke burst, spells dumped, body cleaned and
		/// remove_me set, so a later Die returns early and this class never puts the stolen pickups
		/// back.
		/// </summary>
		void Escaped(Behavior b)
		{
			screen_source.TriggerPEMParticle(particle_poof, this.MyPositionInPixels);
			DumpSpells();
			this.CleanBody();
			this.remove_me = true;
		}

		/// <summary>
		/// Clears first so repeated calls do not stack entries; a normal bandit gets three entries,
		/// and a champion gets five more, eight in all, including two combiner entries.
		/// </summary>
		public override void InitDropTable()
		{
			this.ClearDropTable();
			this.drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(1));
			this.drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(0));
			this.drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropHealthpack));
			//CHAMPION
			if (this.is_champion)
			{
				this.drop_table.AddEntry(20f, new DropTable.DropFunction(DropTable.DropCombiner), 3);
				this.drop_table.AddEntry(30f, new DropTable.DropFunction(DropTable.DropCombiner), 2);
				this.drop_table.AddEntry(10f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(0));
				this.drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropRune), new RuneDropperData(2));
				this.drop_table.AddEntry(5f, new DropTable.DropFunction(DropTable.DropHealthpack));
			}
		}

		/// <summary>
		/// The guard skips both base death handling and the pickup return for a bandit already
		/// flagged, such as one that escaped.
		/// </summary>
		public override void Die(Hittable killer = null)
		{
			if (this.remove_me) return;
			base.Die(killer);
			foreach (Pickup p in pickups)
			{
				// Each stolen pickup had Die called on it when grabbed, so its remove_me flag is
				// cleared before it gets a new physical object at the bandit's body or last
				// position and rejoins the screen's objects.
				p.remove_me = false;
				p.CreatePhysicalObject(this.BodyOrLastPosition);
				screen_source.objects.Add(p);
			}
		}

		public override void Update(RunersTime time)
		{
			// After base.Update, nothing more happens once the bandit is flagged or bodiless.
			base.Update(time);
			if (this.remove_me || this.body == null) return;
			if (bm.current_behavior == behavior_3_Escape)
			{
				// The charge particle is emitted on every frame that Escape lasts.
				screen_source.TriggerPEMParticle(particle_escape, this.MyPositionInPixels);
			}
			// Scans run at most once per 0.5 seconds of game time.
			if (uber_Misc.has_time_expired(0.5f, last_pickup_check, time))
			{

				last_pickup_check = time.gameTime;
				// This local list hides the pickups field: it holds every pickup in the room, not
				// the stolen ones.
				List<Updatable> pickups = screen_source.current_room.GetAllObjects(Utilities.UpdatableType.Pickup);
				List<Updatable> valid_pickups = pickups.FindAll(delegate(Updatable pp)
				{
					return pp is Healthpack || pp is Rune || pp is CombinerPickup || pp is Trait_Soul_Rip_Pickup;
				});
				if (valid_pickups.Count > 0)
				{
					// The first stealable pickup in the list is chosen, whatever its distance.
					Pickup p = valid_pickups[0] as Pickup;
					if (p != null)
					{

						// Entering Grab adds 14 to base_move_speed, so 30 becomes 44; the Escape
						// check keeps an escaping bandit from being pulled back into Grab.
						if (bm.current_behavior != behavior_1_Grab && bm.current_behavior != behavior_3_Escape)
						{
							bm.SetBehavior(behavior_1_Grab);
							this.base_move_speed += 14;
						}

						// The target is reset on every scan, so the bandit retargets while staying
						// in Grab if the first pickup changes.
						bm.behaviors[behavior_1_Grab].target = p;
					}
				}
				else
				{
					// With no stealable pickups left, a grabbing bandit flees if it holds loot,
					// keeping the +14, or returns to Wander and drops from 44 back to 30.
					if(bm.current_behavior == behavior_1_Grab)
					{
						if (this.pickups.Count > 0)
						{
							bm.SetBehavior(behavior_2_Flee); 
						}
						else
						{
							bm.SetBehavior(behavior_0_Wander);
							this.base_move_speed -= 14;
						}
					}
				}

			}

		}
	}
}
