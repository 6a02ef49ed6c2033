/*
 * Defines a miniboss imp whose hit points grow with the current level and which bursts into
 * ordinary imps each time its health passes a quarter mark. ImpSplit spawns random imps, flings
 * them outward and hides the boss by turning off its collisions, sprite, shooting, HP bar and
 * targeting. Update polls every half second and, once every spawned imp has remove_me set, moves
 * the boss to the first imp's position and turns all of that back on. The imps list is the state
 * the two share: a non-empty list with the HP bar off marks the split phase. Its one chase state
 * carries five spells, one of which summons statues.
 */
using System;
using Microsoft.Xna.Framework;
using UberLibrary;
using Krypton;
using System.Collections.Generic;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

namespace Runers.Objects
{
	class Enemy_Imp_Prime : Enemy
	{
		// level determines hp
		int level;

		// IDs
		int behavior_0_Chase;
		/// <summary>
		/// Spell indexes returned by bm.AddSpell in LoadBehaviors.
		/// </summary>
		int spell_SlowDevils, spell_DevilReturner, spell_DevilOutwards, spell_StopDevils, spell_DummyDevilStatue_Summon;


		/// <summary>
		/// Imps spawned by the current split, which Update watches; it is cleared once they are all
		/// gone.
		/// </summary>
		List<Enemy> imps;

		/// <summary>
		/// Game time of the last check in Update, used to space checks 0.5 apart.
		/// </summary>
		TimeSpan last_check_time = TimeSpan.Zero;

		public Enemy_Imp_Prime(PhysicsGameScreen source, int unique_id_override)
			: base(source, unique_id_override)
		{
			// The level offset is bounded to 0..2, so base_hp is 600, 700 or 800; for example
			// current_level 8 gives 8 - 7 = 1 and 700 HP.
			level = uber_Misc.ClampInt(Globals.current_level - 7, 0, 2);
			imps = new List<Enemy>();

			name = GameText.BeastiaryLibraryImpPrimeName;
			unique_object_id = 135;
			base_move_speed = 10.0f;
			base_hp = 600 + level * 100;
			base_density = 1.0f;
			body_size = 1.0f;
			xp = 50.0f;
			entity_type = EntityType.Demon;
			is_miniboss = true;

			shadow_size = ShadowSize.s32;
			shadow_offset_pixels = new Vector2(0.0f, 11.0f);
		}

		public override void LoadContent()
		{
			base.LoadContent();

			// load particles & sounds
			particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
			s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die1");
			s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die2");
			s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_die3");
			s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit1");
			s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit2");
			s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/imp/imp_hit3");

			// register animations
			texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
			// This sheet uses 48-size frames with origin (24, 28); walk rows are down 1, left 2,
			// right 3 and up 4, cast rows are 5 to 8 and hurt frames come from 9.
			utm.SetSpeed(texture_left, 0.35f);
			utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_left].use_movement_multiplier = true;

			texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
			utm.SetSpeed(texture_up, 0.35f);
			utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_up].use_movement_multiplier = true;
			
			texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
			utm.SetSpeed(texture_down, 0.35f);
			utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_down].use_movement_multiplier = true;

			texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
			utm.SetSpeed(texture_right, 0.35f);
			utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_right].use_movement_multiplier = true;
			
			texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
			utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_up].use_movement_multiplier = true;

			texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
			utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_right].use_movement_multiplier = true;
			
			texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
			utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_down].use_movement_multiplier = true;

			texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
			utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_left].use_movement_multiplier = true;
			
			texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(1, 9) });
			utm.SetPause(texture_hurt_left, 10);

			texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(3, 9) });
			utm.SetPause(texture_hurt_up, 10);

			texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(0, 9) });
			utm.SetPause(texture_hurt_down, 10);

			texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_prime", 48, 0, 48, 0, 4, 11, new Vector2(24, 28),
				new Point[] { new Point(2, 9) });
			utm.SetPause(texture_hurt_right, 10);

			// standard animations - regular movement
			utm.SetStandardAnimation(texture_down);

			// standard callbacks for getting hurt, dying, animating/texturing, casting
			on_hit_sound_function = OnHitSoundFunction3;
			update_direction_texture_function = UpdateDirectionTextureFunction4D;
			spell_cast_texture_function = SpellCastTextureFunction4DTimed;
			on_hit_texture_function = OnHitTextureFunction4D;
			die_sound_function = DieSoundFunction3;

			// create body
			CreateStandardBody();
		}

		public override void LoadBehaviors()
		{
			// A fresh manager with a single behavior; none of the spells here is tied to a
			// behavior list.
			bm = new BehaviorManager();

			behavior_0_Chase = bm.AddBehavior();

			// All five spells are added with the same numeric settings.
			spell_SlowDevils = bm.AddSpell(new Spell_SlowDevils(this, false, -1), 1.0f, 1.0f, -1, -1, 0.0f, 1.0f);
			spell_DevilReturner = bm.AddSpell(new Spell_Devil_Returner(this, false, -1), 1.0f, 1.0f, -1, -1, 0.0f, 1.0f);
			spell_DevilOutwards = bm.AddSpell(new Spell_OutwardsDevils(this, false, -1), 1.0f, 1.0f, -1, -1, 0.0f, 1.0f);
			spell_StopDevils = bm.AddSpell(new Spell_StopDevils(this, false, -1), 1.0f, 1.0f, -1, -1, 0.0f, 1.0f);
			// The Spell_Dummy entry carries SummonStatue as its callback; the next line casts it
			// back to Spell_Dummy to set its cooldown to 3.5.
			spell_DummyDevilStatue_Summon = bm.AddSpell(new Spell_Dummy(this, false, -1), 1.0f, 1.0f, -1, -1, 0.0f, 1.0f, SummonStatue);

			((Spell_Dummy)bm.spells[spell_DummyDevilStatue_Summon].spell).SetCooldown(3.5f);

			bm.behaviors[behavior_0_Chase].new_target_closest_hostile = true;
			bm.behaviors[behavior_0_Chase].look_at_target = true;
			bm.behaviors[behavior_0_Chase].zigs = true;
			bm.behaviors[behavior_0_Chase].zig_degrees = 20.0f;
			bm.behaviors[behavior_0_Chase].strafe_if_in_preffered_distance = true;
			// The boss faces its target and strafes once it is within 10.0, keeping more distance
			// than the smaller imps.
			bm.behaviors[behavior_0_Chase].preferred_distance = 10.0f;
			bm.behaviors[behavior_0_Chase].direction_check_cooldown = 0.2f;
		}

		private void SummonStatue()
		{
			// Each call adds one new Enemy_Imp_Statue at a random room point, chosen with an
			// argument of 3.0.
			Enemy_Imp_Statue es = new Enemy_Imp_Statue(screen_source, -1);
			es.ReadyGo(screen_source.current_room.RandomPointInRoom(3.0f));
		}

		public override void InitDropTable()
		{
			ClearDropTable();

			// Only rune drops, two entries of weight 50 each.
			drop_table.AddEntry(50.0f, DropTable.DropRune, new RuneDropperData(2));
			drop_table.AddEntry(50.0f, DropTable.DropRune, new RuneDropperData(1));
		}

		public override void RemoveHealth(float amount, RemoveHealthType type)
		{
			// Damage is applied first so the threshold check sees the new HP.
			base.RemoveHealth(amount, type);
			// A split happens when any of the 25%, 50% or 75% marks is reported crossed by this
			// hit.
			if (HPCrossedThreshold(0.25f) || HPCrossedThreshold(0.50f) || HPCrossedThreshold(0.75f))
				ImpSplit();
		}

		public override void Update(RunersTime time)
		{
			base.Update(time);

			// The check runs only during a split, when imps is non-empty and the HP bar is off,
			// and at most once every 0.5.
			if (imps.Count > 0 && !hp_bar_enabled && uber_Misc.has_time_expired(0.5f, last_check_time, time))
			{
				last_check_time = time.gameTime;
				// True only when every spawned imp has remove_me set.
				if (!imps.Exists(e => !e.remove_me))
				{
					// The boss reappears at the first imp's position, using its last position if
					// its body is gone.
					body.Position = imps[0].BodyOrLastPosition;
					collision_category_override = Category.All;
					utm.enabled = true;
					bm.GetCurrentBehavior().can_shoot = true;
					hp_bar_enabled = true;
					targetable = true;

					// Clearing the list ends the split phase, so these checks stop until the next
					// ImpSplit.
					imps.Clear();
				}
			}
		}

		private void ImpSplit()
		{
			Enemy e = null;
			// The imp count is current_level / 2 in integer division, but at least 1; level 5
			// gives 2, and level 1 gives 0, raised to 1.
			for (int i = 0; i < MathHelper.Max(1, (Globals.current_level / 2)); i++)
			{
				// Each imp type is picked at random from four cases.
				switch (Globals.RandomInt(4))
				{
					case 0: e = new Enemy_Imp(screen_source, -1); break;
					case 1: e = new Enemy_Arcane_Imp(screen_source, -1); break;
					case 2: e = new Enemy_Aqua_Imp(screen_source, -1); break;
					case 3: e = new Enemy_Dark_Imp(screen_source, -1); break;
				}

				// create and ready
				e.ReadyGo(body.Position);

				// everyone flies
				e.ApplyForce(uber_Misc.GetDirectionVectorFromRadians(Globals.RandomFloat((float)Math.PI * 2.0f)), 500.0f);

				// Kept in imps so Update can tell when all of them are gone.
				imps.Add(e);
			}

			// unattackable
			collision_category_override = Category.None;
			// This hides the boss: with collisions set to Category.None, no shooting, no sprite,
			// no HP bar and targetable false, it stays out of play until Update restores it.
			bm.GetCurrentBehavior().can_shoot = false;
			utm.enabled = false;
			hp_bar_enabled = false;
			targetable = false;
		}
	}
}
