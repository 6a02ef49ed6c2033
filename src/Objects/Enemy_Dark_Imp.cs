/*
 * Defines a small demon enemy that chases the closest hostile on a zig-zag path while casting
 * Spell_UnholyDevil, and switches to a standing state whenever it is hurt. On entering that state
 * it casts Spell_ChaosSlumber, and when the state ends (ends_at_time 1.0) it returns to chasing.
 * The constructor sets only stats. LoadContent registers sounds, a particle, walk, cast and hurt
 * frames for four directions from one sheet, the base-class hooks, the body and a light.
 * LoadBehaviors builds the two-state loop in a fresh BehaviorManager and stores the returned
 * indexes in the ID fields. InitDropTable rebuilds the drops, adding entries for champions.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Runers.Objects.Spells;


namespace Runers.Objects
{
	class Enemy_Dark_Imp : Enemy
	{
		// IDs
		int behavior_0_Chase;
		/// <summary>
		/// Index of the state entered after a hit; Chase's ends_on_getting_hurt_next_behavior
		/// points here.
		/// </summary>
		int behavior_1_Slumber;
		/// <summary>
		/// Spell indexes returned by bm.AddSpell; they mean nothing until LoadBehaviors has run.
		/// </summary>
		int spell_unholy_devil;
		int spell_chaos_slumber;

		public Enemy_Dark_Imp(PhysicsGameScreen source, int unique_id_override)
			: base(source, unique_id_override)
		{
			// Only numbers are set here; textures, body and behaviors are created later in
			// LoadContent and LoadBehaviors.
			name = GameText.BeastiaryLibraryDarkImpName;
			unique_object_id = 44;
			base_move_speed = 30.0f;
			base_hp = 21.0f;
			base_density = 1.0f;
			body_size = 0.5f;
			xp = 8.0f;
			entity_type = EntityType.Demon;

			shadow_size = ShadowSize.s16;
			// Shifts the 16-size shadow 11 pixels down on the Y axis.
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
			texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
			// Each walk direction reads three frames sharing one second coordinate (down 0, left
			// 1, right 2, up 3), played at speed 0.35 with the Reverse loop behavior.
			utm.SetSpeed(texture_left, 0.35f);
			utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_left].use_movement_multiplier = true;

			texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
			utm.SetSpeed(texture_up, 0.35f);
			utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_up].use_movement_multiplier = true;

			texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
			utm.SetSpeed(texture_down, 0.35f);
			utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_down].use_movement_multiplier = true;

			texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
			utm.SetSpeed(texture_right, 0.35f);
			utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_right].use_movement_multiplier = true;

			// Cast frames use rows 8, 7, 5 and 6 and, unlike the walk frames, get no SetSpeed
			// call.
			texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
			utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_up].use_movement_multiplier = true;

			texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
			utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_right].use_movement_multiplier = true;

			texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
			utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_down].use_movement_multiplier = true;

			texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
			utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_left].use_movement_multiplier = true;

			// Hurt poses are single frames from coordinate 10 (down 0, left 1, right 2, up 3),
			// each held with SetPause of 10.
			texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(1, 10) });
			utm.SetPause(texture_hurt_left, 10);

			texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(3, 10) });
			utm.SetPause(texture_hurt_up, 10);

			texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(0, 10) });
			utm.SetPause(texture_hurt_down, 10);

			texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_dark", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(2, 10) });
			utm.SetPause(texture_hurt_right, 10);

			// standard animations - regular movement
			utm.SetStandardAnimation(texture_down);
			
			// standard callbacks for getting hurt, dying, animating/texturing, casting
			on_hit_sound_function = OnHitSoundFunction3;
			// These hooks use the 4D variants, which take the left, up, down and right textures
			// registered above.
			update_direction_texture_function = UpdateDirectionTextureFunction4D;
			spell_cast_texture_function = SpellCastTextureFunction4DTimed;
			on_hit_texture_function = OnHitTextureFunction4D;
			die_sound_function = DieSoundFunction3;

			// create body
			CreateStandardBody();
			LoadLight(screen_source, screen_source.mLightTexture, 12.0f, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true, true);
		}

		public override void LoadBehaviors()
		{
			// A new manager on every call, so calling this again drops all earlier behaviors,
			// spells and indexes.
			bm = new BehaviorManager();

			// AddBehavior returns the index used below to configure bm.behaviors.
			behavior_0_Chase = bm.AddBehavior();
			behavior_1_Slumber = bm.AddBehavior();

			spell_unholy_devil = bm.AddSpell(new Spell_UnholyDevil(this, false, -1), 1.0f, 0.0f, -1, -1, 0.0f, 1.0f);
			spell_chaos_slumber = bm.AddSpell(new Spell_ChaosSlumber(this, false, -1), 1.0f, 0.0f, -1, -1, 0.0f, 1.0f);

			// Only Chase lists a spell in can_shoot_spells; chaos slumber is in no list and is
			// reached only through SlumberMe.
			bm.spells_defined_per_behavior = true;

			// CHASE
			bm.behaviors[behavior_0_Chase].title = "Chase";
			bm.behaviors[behavior_0_Chase].can_shoot_spells.Add(spell_unholy_devil);
			bm.behaviors[behavior_0_Chase].new_target_closest_hostile = true;
			// Chase does not face its target, and it strafes once it is within the preferred
			// distance of 2.0.
			bm.behaviors[behavior_0_Chase].look_at_target = false;
			bm.behaviors[behavior_0_Chase].zigs = true;
			bm.behaviors[behavior_0_Chase].zig_degrees = 20.0f;
			bm.behaviors[behavior_0_Chase].strafe_if_in_preffered_distance = true;
			bm.behaviors[behavior_0_Chase].preferred_distance = 2.0f;
			bm.behaviors[behavior_0_Chase].direction_check_cooldown = 0.2f;
			// Any hit during Chase ends it and moves to the slumber state.
			bm.behaviors[behavior_0_Chase].ends_on_getting_hurt_next_behavior = behavior_1_Slumber;


			// slumber
			bm.behaviors[behavior_1_Slumber].title = "Chase";
			// Slumber neither moves nor shoots; its arriving_callback SlumberMe casts the spell on
			// entry.
			bm.behaviors[behavior_1_Slumber].can_move = false;
			bm.behaviors[behavior_1_Slumber].can_shoot = false;
			bm.behaviors[behavior_1_Slumber].arriving_callback = SlumberMe;
			bm.behaviors[behavior_1_Slumber].ends_at_time = 1.0f;
			// Returning to Chase closes the loop, so every hit repeats the same sequence.
			bm.behaviors[behavior_1_Slumber].next_behavior = behavior_0_Chase;

			// Set after AddSpell because it needs the spell entry that index refers to.
			bm.spells[spell_chaos_slumber].spell.base_cooldown_modifier = 0.1f;
		}

		private void SlumberMe(Behavior b)
		{
			// Fires chaos slumber through ShootSpellOverride for the given behavior, because the
			// slumber state has can_shoot set to false.
			bm.ShootSpellOverride(b, spell_chaos_slumber);
		}

		public override void InitDropTable()
		{
			// Clearing first keeps repeated calls from stacking entries.
			ClearDropTable();

			// Base weights add up to 5 + 5 + 10 = 20; a champion adds 40 + 10 + 5 + 5 = 60, for 80
			// in total.
			drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(1));
			drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(0));
			drop_table.AddEntry(10.0f, DropTable.DropHealthpack);

			// Champions add these entries on top of the base ones, including a 40 weight for a
			// combiner.
			if (is_champion)
			{
				drop_table.AddEntry(40.0f, DropTable.DropCombiner, 2);
				drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData(0));
				drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData(2));
				drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
			}
		}
	}
}
