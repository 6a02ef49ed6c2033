/*
 * Defines an enemy type in three stages. The constructor fixes its stats. LoadContent registers
 * sounds, a death particle and twelve animations from one sprite sheet, then builds the physics
 * body. LoadBehaviors gives it a behavior manager with one behavior and two spells. InitDropTable
 * rebuilds its loot table and adds extra entries when the instance is a champion.
 */
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;

namespace Runers.Objects
{
	class Enemy_JourneymanEarthMage : Enemy
	{
		
		/// <summary>
		/// Index returned by bm.AddBehavior. The behavior is reached through
		/// bm.behaviors[behavior_Wander], so this field must be set before those lines run.
		/// </summary>
		int behavior_Wander;
		
		/// <summary>
		/// Indices returned by bm.AddSpell for this instance's two spells.
		/// </summary>
		int spell_0_Spell_Stone;
		int spell_1_Spell_MiniMeteor;
		
		/// <summary>
		/// Sets stats and identity only, and loads no content. unique_object_id is set to the fixed
		/// value 21 after unique_id_override has been passed to the base constructor.
		/// </summary>
		public Enemy_JourneymanEarthMage(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
			
			name = "Journeyman Earth Mage";
			unique_object_id = 21;
			
			base_move_speed = 20f;
			
			base_hp = 21f;
			base_density = 1.0f;
			
			body_size = 0.5f;
			xp = 6;
			
			entity_type = EntityType.RunicMage;

		}
		
		public override void LoadContent() {
			
			base.LoadContent();
			
			particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
			
			s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
			s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
			s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
			s_die_volume = 0.8f;
			
			s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
			s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
			s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
			s_hit_volume = 0.8f;
			
			// Walking animations cycle three frames per direction. The first coordinate runs 0 to
			// 2 and the second stays fixed: down 4, left 5, right 6, up 7. All four get speed
			// 0.55, the Reverse loop behavior and the movement multiplier.
			texture_left = utm.RegisterAnimation(
			screen_source.ScreenManager,
			"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
			28, 0, 48, 0, 5, 4,
			new Vector2(14, 32),
			new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) }
			);
			 
			utm.SetSpeed(texture_left, 0.55f);
			utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_left].use_movement_multiplier = true;
					
			texture_up = utm.RegisterAnimation(
			screen_source.ScreenManager,
			"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
			28, 0, 48, 0, 5, 4,
			new Vector2(14, 32),
			new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) }
			);
			 
			utm.SetSpeed(texture_up, 0.55f);
			utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_up].use_movement_multiplier = true;
					
			texture_down = utm.RegisterAnimation(
			screen_source.ScreenManager,
			"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
			28, 0, 48, 0, 5, 4,
			new Vector2(14, 32),
			new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) }
			);
			 
			utm.SetSpeed(texture_down, 0.55f);
			utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_down].use_movement_multiplier = true;
					
			texture_right = utm.RegisterAnimation(
			screen_source.ScreenManager,
			"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
			28, 0, 48, 0, 5, 4,
			new Vector2(14, 32),
			new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) }
			);
			 
			utm.SetSpeed(texture_right, 0.55f);
			utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_right].use_movement_multiplier = true;
					
			
			// Each hurt pose is a single frame with second coordinate 8, held by SetPause(10).
			// Cast poses below use second coordinate 9 and a longer pause of 20. In both sets the
			// first coordinate is 0 for down, 1 for left, 2 for right and 3 for up.
			texture_hurt_left = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(1, 8) }
			);
			utm.SetPause(texture_hurt_left, 10);
					
			texture_hurt_up = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(3, 8) }
			);
			utm.SetPause(texture_hurt_up, 10);
					
			texture_hurt_down = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(0, 8) }
			);
			utm.SetPause(texture_hurt_down, 10);
					
			texture_hurt_right = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(2, 8) }
			);
			utm.SetPause(texture_hurt_right, 10);
					
			texture_cast_up = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(3, 9) }
			);
			utm.SetPause(texture_cast_up, 20);
					
			texture_cast_right = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(2, 9) }
			);
			utm.SetPause(texture_cast_right, 20);
					
			texture_cast_down = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(0, 9) }
			);
			utm.SetPause(texture_cast_down, 20);
					
			texture_cast_left = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_earth_mage/novice_earth_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(1, 9) }
			);
			utm.SetPause(texture_cast_left, 20);
			
			// Of the twelve registrations, the down-facing walk becomes the standard animation.
			utm.SetStandardAnimation(texture_down);
			
			// Hit, cast, direction-change and death handling come from handlers the Enemy base
			// supplies. They are assigned to its function slots instead of being overridden here.
			on_hit_sound_function = OnHitSoundFunction3;
			on_hit_texture_function = OnHitTextureFunction4D;
			spell_cast_texture_function = SpellCastTextureFunction4D;
			update_direction_texture_function = UpdateDirectionTextureFunction4D;
			die_sound_function = DieSoundFunction3;
			
			// The body is created last, after every animation and handler has been assigned.
			CreateStandardBody();
		}
		
		public override void LoadBehaviors() {
			
			// A new BehaviorManager replaces any earlier one, so the indices stored below refer
			// only to this manager.
			bm = new BehaviorManager();
			
			behavior_Wander = bm.AddBehavior();
			
			// Both spells take this enemy as caster with the same false and -1 arguments. Their
			// AddSpell numbers differ: Stone gets 1, 0, -1, -1, 3, 4 and MiniMeteor gets 1, 0.6,
			// -1, -1, 0, 1.
			spell_0_Spell_Stone = bm.AddSpell(new Spells.Spell_Stone(this, false, -1), 1f, 0f, -1f, -1f, 3f, 4f, null);
			spell_1_Spell_MiniMeteor = bm.AddSpell(new Spells.Spell_MiniMeteor(this, false, -1), 1f, 0.6f, -1f, -1f, 0f, 1f, null);
			
			bm.behaviors[behavior_Wander].title = "Wander";
			// No other behavior is added, so Wander is the only one in this manager. It prefers a
			// distance of 20 and takes the closest hostile as a new target.
			bm.behaviors[behavior_Wander].preferred_distance = 20.0f;
			bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
			
		}
		
		public override void InitDropTable() {
			
			// Clearing first means a repeat call rebuilds the table instead of appending
			// duplicates.
			ClearDropTable();
			
			// Every instance gets rune entries with RuneDropperData 1 and 0 plus a health pack
			// entry, and the first arguments sum to 20.
			drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
			drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(0));
			drop_table.AddEntry(10f, DropTable.DropHealthpack);
			
			// Champions add four entries, including a combiner entry with argument 2 and a rune
			// entry with RuneDropperData 2 that normal instances lack. The first arguments of all
			// seven entries then sum to 90 (20 + 50 + 10 + 5 + 5).
			if (is_champion) {
				drop_table.AddEntry(50f, DropTable.DropCombiner, 2);
				drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(0));
				drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
				drop_table.AddEntry(5f, DropTable.DropHealthpack);
			}
			
		}
		

	}
}
