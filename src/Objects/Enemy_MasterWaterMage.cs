/*
 * Defines a water-themed enemy. The constructor fixes its stats, and LoadContent registers sounds,
 * a death particle and twelve sprite-sheet animations before creating the body. LoadBehaviors sets
 * up two behaviors that alternate around spell casting, and LoadChampionBehaviors adds a fourth
 * spell that can also end wandering. InitDropTable rebuilds the loot table with extra champion
 * entries. The behavior and spell fields hold indices handed out by the behavior manager, and
 * these indices link the methods together.
 */
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;

namespace Runers.Objects
{
	class Enemy_MasterWaterMage : Enemy
	{
		
		/// <summary>
		/// Wander and WhirlpoolRun refer to each other through these indices, so both are added
		/// before either is configured.
		/// </summary>
		int behavior_Wander;
		int behavior_WhirlpoolRun;
		
		int spell_0_Spell_IceStorm;
		int spell_1_Spell_Icebolt;
		int spell_2_Spell_FreezingRain;
		/// <summary>
		/// Set only by LoadChampionBehaviors; otherwise it keeps the default 0.
		/// </summary>
		int spell_3_Spell_KarinsWhirlpool;
		
		/// <summary>
		/// Sets stats only, with base_hp 32 and xp 8. unique_object_id is fixed at 37 after the
		/// base constructor has received unique_id_override.
		/// </summary>
		public Enemy_MasterWaterMage(Runers.ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
			
			name = "Master Water Mage";
			unique_object_id = 37;
			
			base_move_speed = 20f;
			
			base_hp = 32f;
			base_density = 1.0f;
			
			body_size = 0.5f;
			xp = 8;
			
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
			
			// Walking uses three frames per direction, with the first coordinate running 0 to 2
			// and the second fixed: down 4, left 5, right 6, up 7. All four get speed 0.55,
			// Reverse looping and the movement multiplier.
			texture_left = utm.RegisterAnimation(
			screen_source.ScreenManager,
			"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
			28, 0, 48, 0, 5, 4,
			new Vector2(14, 32),
			new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) }
			);
			 
			utm.SetSpeed(texture_left, 0.55f);
			utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_left].use_movement_multiplier = true;
					
			texture_up = utm.RegisterAnimation(
			screen_source.ScreenManager,
			"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
			28, 0, 48, 0, 5, 4,
			new Vector2(14, 32),
			new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) }
			);
			 
			utm.SetSpeed(texture_up, 0.55f);
			utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_up].use_movement_multiplier = true;
					
			texture_down = utm.RegisterAnimation(
			screen_source.ScreenManager,
			"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
			28, 0, 48, 0, 5, 4,
			new Vector2(14, 32),
			new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) }
			);
			 
			utm.SetSpeed(texture_down, 0.55f);
			utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_down].use_movement_multiplier = true;
					
			texture_right = utm.RegisterAnimation(
			screen_source.ScreenManager,
			"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
			28, 0, 48, 0, 5, 4,
			new Vector2(14, 32),
			new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) }
			);
			 
			utm.SetSpeed(texture_right, 0.55f);
			utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_right].use_movement_multiplier = true;
					
			
			// Hurt poses use second coordinate 8 and a pause of 10, while cast poses use 9 and a
			// pause of 20. In both, the first coordinate is 0 for down, 1 for left, 2 for right
			// and 3 for up.
			texture_hurt_left = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(1, 8) }
			);
			utm.SetPause(texture_hurt_left, 10);
					
			texture_hurt_up = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(3, 8) }
			);
			utm.SetPause(texture_hurt_up, 10);
					
			texture_hurt_down = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(0, 8) }
			);
			utm.SetPause(texture_hurt_down, 10);
					
			texture_hurt_right = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(2, 8) }
			);
			utm.SetPause(texture_hurt_right, 10);
					
			texture_cast_up = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(3, 9) }
			);
			utm.SetPause(texture_cast_up, 20);
					
			texture_cast_right = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(2, 9) }
			);
			utm.SetPause(texture_cast_right, 20);
					
			texture_cast_down = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(0, 9) }
			);
			utm.SetPause(texture_cast_down, 20);
					
			texture_cast_left = utm.RegisterAnimation(
				screen_source.ScreenManager,
				"enemies/novice_water_mage/novice_water_mage_sprite_sheet",
				28, 0, 48, 0, 5, 4, 
				new Vector2(14, 32),
				new Point[] { new Point(1, 9) }
			);
			utm.SetPause(texture_cast_left, 20);
			
			// The down-facing walk is registered as the standard animation.
			utm.SetStandardAnimation(texture_down);
			
			// Hit, cast, direction and death handling use handlers from the Enemy base. The body
			// is built only after all of them are in place.
			on_hit_sound_function = OnHitSoundFunction3;
			on_hit_texture_function = OnHitTextureFunction4D;
			spell_cast_texture_function = SpellCastTextureFunction4D;
			update_direction_texture_function = UpdateDirectionTextureFunction4D;
			die_sound_function = DieSoundFunction3;
			
			CreateStandardBody();
		}
		
		public override void LoadBehaviors() {
			
			bm = new BehaviorManager();
			
			behavior_Wander = bm.AddBehavior();
			// WhirlpoolRun must exist before Wander is configured, because Wander's
			// ends_on_spell_shoot_next_behavior stores its index.
			behavior_WhirlpoolRun = bm.AddBehavior();
			
			// Each spell takes this enemy as caster, but the numeric AddSpell arguments vary per
			// spell. For example, FreezingRain's first argument is 1.7 where the others use 1, and
			// Icebolt's fifth is 5 where the others use 0.
			spell_0_Spell_IceStorm = bm.AddSpell(new Spells.Spell_IceStorm(this, false, -1), 1f, 1.7f, -1f, -1f, 0f, 1f, null);
			spell_1_Spell_Icebolt = bm.AddSpell(new Spells.Spell_Icebolt(this, false, -1), 1f, 1f, -1f, -1f, 5f, 1f, null);
			spell_2_Spell_FreezingRain = bm.AddSpell(new Spells.Spell_FreezingRain(this, false, -1), 1.7f, 1f, -1f, -1f, 0f, 1f, null);
			
			bm.behaviors[behavior_Wander].title = "Wander";
			bm.behaviors[behavior_Wander].preferred_distance = 8.0f;
			// Shooting a spell during Wander hands control to WhirlpoolRun.
			bm.behaviors[behavior_Wander].ends_on_spell_shoot_next_behavior = behavior_WhirlpoolRun;
			
			bm.behaviors[behavior_WhirlpoolRun].title = "WhirlpoolRun";
			// WhirlpoolRun cannot shoot, keeps a minimum distance of 50, has ends_at_time 4 and
			// then returns to Wander. The cycle is therefore Wander, cast, WhirlpoolRun, Wander.
			bm.behaviors[behavior_WhirlpoolRun].can_shoot = false;
			bm.behaviors[behavior_WhirlpoolRun].minimum_distance = 50f;
			bm.behaviors[behavior_WhirlpoolRun].next_behavior = behavior_Wander;
			bm.behaviors[behavior_WhirlpoolRun].ends_at_time = 4f;
			
		}
		
		public override void LoadChampionBehaviors() {
				
			// Reads bm and behavior_Wander, which LoadBehaviors assigns, so LoadBehaviors must run
			// first on the same instance. KarinsWhirlpool is appended after the three base spells.
			// Wander is also set to end when this specific spell is shot, in addition to the
			// spell-shoot link set earlier.
			spell_3_Spell_KarinsWhirlpool = bm.AddSpell(new Spells.Spell_KarinsWhirlpool(this, false, -1), 1f, 6f, -1f, -1f, 0f, 1f, null);
			bm.behaviors[behavior_Wander].ends_on_specific_spell_shoot = spell_3_Spell_KarinsWhirlpool;
				
		}
		
		public override void InitDropTable() {
			
			// Clearing first means a repeat call rebuilds the table instead of appending.
			ClearDropTable();
			
			// Base entries are runes with RuneDropperData 1 and 2 plus a health pack, with first
			// arguments summing to 20.
			drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(1));
			drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
			drop_table.AddEntry(10f, DropTable.DropHealthpack);
			
			// Champions add five entries, including two combiner entries with arguments 3 and 2.
			// The first arguments of all eight entries then sum to 90 (20 + 40 + 10 + 10 + 5 + 5).
			if (is_champion) {
				drop_table.AddEntry(40f, DropTable.DropCombiner, 3);
				drop_table.AddEntry(10f, DropTable.DropCombiner, 2);
				drop_table.AddEntry(10f, DropTable.DropRune, new RuneDropperData(1));
				drop_table.AddEntry(5f, DropTable.DropRune, new RuneDropperData(2));
				drop_table.AddEntry(5f, DropTable.DropHealthpack);
			}
			
		}
		

	}
}
