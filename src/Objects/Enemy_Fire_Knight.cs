/*
 * Sets up a fire knight enemy on the Enemy base class. The constructor fixes its stats.
 * LoadContent registers its sounds and a four-direction sprite set, points the base class's hit,
 * death and facing hooks at them, and then builds the body. LoadBehaviors builds a behavior
 * manager with three linked behaviors and one spell. LoadChampionBehaviors adds a second spell to
 * that same manager, so it depends on LoadBehaviors having run first. InitDropTable rebuilds the
 * loot entries from scratch and adds extra entries for a champion.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using ProjectMercury;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using static UberLibrary.uber_Texture;
using Runers.Objects.Spells;

namespace Runers.Objects {
	class Enemy_Fire_Knight : Enemy {
		/// <summary>
		/// Indices returned by bm.AddBehavior; they are valid only as keys into bm.behaviors of the
		/// manager that issued them, and LoadBehaviors uses them to link the behaviors to each
		/// other.
		/// </summary>
		private int behavior_Guard;
		private int behavior_Chase;
		private int behavior_Find;
		private int spell_0_Spell_Molten_Hammer;
		private int spell_1_Spell_Grow;
		private Vector2 direction = Vector2.One;

		/// <summary>
		/// unique_object_id is 41 for every knight, while the per-instance value arrives as
		/// unique_id_override and goes to the base constructor.
		/// </summary>
		public Enemy_Fire_Knight(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
			this.name = "Fire Knight";
			this.unique_object_id = 41;
			this.base_move_speed = 36.0f;
			this.base_hp = 21.0f;
			this.base_density = 1.0f;
			this.body_size = 0.5f;
			this.xp = 6.0f;
			this.entity_type = EntityType.Humanoid;
		}

		public override void LoadContent() {
			base.LoadContent();
			this.particle_die = this.screen_source.RegisterPEMParticle("particles/xml/enemy_die");
			// A new empty list replaces spells on each LoadContent call, dropping whatever it held
			// before.
			this.spells = new System.Collections.Generic.List<Spell>();

			//sound and sprite stuff
			this.s_die1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
			this.s_die2 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
			this.s_die3 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
			this.s_die_volume = 0.8f;
			this.s_hit1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
			this.s_hit2 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
			this.s_hit3 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
			this.s_hit_volume = 0.8f;

			// All twelve animations use the same sheet and layout arguments and differ only in
			// their Point list. RegisterAnimation returns an index into utm.animations, which the
			// following lines use to change speed, loop behavior and movement multiplier. Walk
			// frames share first coordinates 0 to 2, and the second coordinate picks the
			// direction: 1 left, 3 up, 0 down, 2 right.
			this.texture_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(0, 1), new Point(1, 1), new Point(2, 1) });
			this.utm.SetSpeed(this.texture_left, 0.55f);
			this.utm.animations[this.texture_left].animation_loop_behavior = LoopBahvior.Reverse;
			this.utm.animations[this.texture_left].use_movement_multiplier = true;

			this.texture_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(0, 3), new Point(1, 3), new Point(2, 3) });
			this.utm.SetSpeed(this.texture_up, 0.55f);
			this.utm.animations[this.texture_up].animation_loop_behavior = LoopBahvior.Reverse;
			this.utm.animations[this.texture_up].use_movement_multiplier = true;

			this.texture_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(0, 0), new Point(1, 0), new Point(2, 0) });
			this.utm.SetSpeed(this.texture_down, 0.55f);
			this.utm.animations[this.texture_down].animation_loop_behavior = LoopBahvior.Reverse;
			this.utm.animations[this.texture_down].use_movement_multiplier = true;
			
			
			this.texture_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(0, 2), new Point(1, 2), new Point(2, 2) });
			this.utm.SetSpeed(this.texture_right, 0.55f);
			this.utm.animations[this.texture_right].animation_loop_behavior = LoopBahvior.Reverse;
			this.utm.animations[this.texture_right].use_movement_multiplier = true;

			// Hurt and cast poses are single frames that get a pause instead of a speed: 10 for
			// hurt, 20 for cast. Hurt frames all have second coordinate 10 and differ in the first
			// (1 left, 3 up, 0 down, 2 right). Cast frames keep first coordinate 1 and differ in
			// the second (6 up, 7 right, 5 down, 8 left).
			this.texture_hurt_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(1, 10) });
			this.utm.SetPause(this.texture_hurt_left, 10);

			this.texture_hurt_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(3, 10) });
			this.utm.SetPause(this.texture_hurt_up, 10);

			this.texture_hurt_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(0, 10) });
			this.utm.SetPause(this.texture_hurt_down, 10);
			
			this.texture_hurt_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(2, 10) });
			this.utm.SetPause(this.texture_hurt_right, 10);

			this.texture_cast_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(1, 6) });
			this.utm.SetPause(this.texture_cast_up, 20);

			this.texture_cast_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(1, 7) });
			this.utm.SetPause(this.texture_cast_right, 20);

			this.texture_cast_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(1, 5) });
			this.utm.SetPause(this.texture_cast_down, 20);

			this.texture_cast_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/knight/knight_fire", 32, 0, 48, 0, 4, 13, new Vector2(16.0f, 28.0f), new Point[] { new Point(1, 8) });
			this.utm.SetPause(this.texture_cast_left, 20);

			// This runs only after all twelve animations are registered, so the down-walk index it
			// receives is already valid.
			this.utm.SetStandardAnimation(this.texture_down);

			this.on_hit_sound_function = OnHitSoundFunction3;
			this.on_hit_texture_function = OnHitTextureFunction4D;
			this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
			this.die_sound_function = DieSoundFunction3;

			// Body creation comes last, after the constructor has set body_size and base_density.
			CreateStandardBody();
		}

		/// <summary>
		/// Adds Grow to the manager built in LoadBehaviors; calling LoadBehaviors again afterwards
		/// would replace bm and lose this spell.
		/// </summary>
		public override void LoadChampionBehaviors() {
			this.spell_1_Spell_Grow = this.bm.AddSpell(new Runers.Objects.Spells.Spell_Grow(this, false, -1), 1.0f, 1.0f, -1.0f, -1, 0.0f, 1, null);
		}

		public override void LoadBehaviors() {
			this.bm = new BehaviorManager();

			//monster behaviors
			this.behavior_Guard = this.bm.AddBehavior();
			this.behavior_Chase = this.bm.AddBehavior();
			this.behavior_Find = this.bm.AddBehavior();

			//monster spell behaviors
			this.spell_0_Spell_Molten_Hammer = this.bm.AddSpell(new Runers.Objects.Spells.Spell_Molten_Hammer(this, false, -1), 1.0f, 1.0f, -1.0f, -1, 0.0f, 1, null);
			
			//monster behavior initializations
			this.bm.behaviors[behavior_Guard].title = "Guard";
			// The three behaviors form a loop through next_behavior. Guard hands over to Chase
			// when its range test trips, and Chase goes back to Guard. Being hurt during Guard
			// switches to Find, which ends at time 1.5 and returns to Guard. Guard's bound is 8
			// and Chase's is 13, so the two handovers do not happen at the same distance.
			this.bm.behaviors[behavior_Guard].maximum_distance = 8f;
			this.bm.behaviors[behavior_Guard].next_behavior = behavior_Chase;
			this.bm.behaviors[behavior_Guard].ends_if_inside_range_bound = true;
			this.bm.behaviors[behavior_Guard].new_target_closest_hostile = true;
			this.bm.behaviors[behavior_Guard].can_shoot = false;
			this.bm.behaviors[behavior_Guard].look_at_target = false;
			this.bm.behaviors[behavior_Guard].new_direction_is_random_direction = true;
			this.bm.behaviors[behavior_Guard].direction_check_cooldown = 0.5f;
			this.bm.behaviors[behavior_Guard].move_move = 0.4f;
			this.bm.behaviors[behavior_Guard].move_wait = 1.0f;
			this.bm.behaviors[behavior_Guard].moves_regarding_target = false;
			this.bm.behaviors[behavior_Guard].ends_on_getting_hurt = true;
			this.bm.behaviors[behavior_Guard].ends_on_getting_hurt_next_behavior = behavior_Find;

			this.bm.behaviors[behavior_Chase].title = "Chase";
			this.bm.behaviors[behavior_Chase].maximum_distance = 13;
			this.bm.behaviors[behavior_Chase].minimum_distance = 0;
			this.bm.behaviors[behavior_Chase].preferred_distance = 0;
			this.bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
			this.bm.behaviors[behavior_Chase].next_behavior = behavior_Guard;
			this.bm.behaviors[behavior_Chase].ends_if_outside_range_bound = true;
			// Chase and Find recheck direction every 0.1, against 0.5 for Guard.
			this.bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;

			this.bm.behaviors[behavior_Find].title = "Find";
			this.bm.behaviors[behavior_Find].new_target_closest_hostile = true;
			this.bm.behaviors[behavior_Find].direction_check_cooldown = 0.1f;
			this.bm.behaviors[behavior_Find].zigs = true;
			this.bm.behaviors[behavior_Find].ends_at_time = 1.5f;
			this.bm.behaviors[behavior_Find].next_behavior = behavior_Guard;
		}

		public override void SeparationEvent(Fixture a, Fixture b) {
			// Categories are compared with ==, so only a body whose category is exactly Cat3 or
			// exactly Cat11 matches; any other body leaves recently_hit_by untouched.
			if(b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11) { //player or player bullet
				// The direct cast requires such a body's UserData to be a Bullet; its
				// unique_instance_id is removed when the contact ends.
				this.recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
			}
		}

		public override void InitDropTable() {
			// Clearing first lets this run again without stacking duplicates. Champion entries are
			// added on top of the common ones, so a champion carries two fire rune entries and two
			// healthpack entries.
			this.ClearDropTable();
			//do the common drops and then the champion drops
			this.drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData( /*earthen rune*/1)); //way to identify rune
			this.drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData( /*fire rune*/0)); //way to identify rune
			this.drop_table.AddEntry(7.0f, DropTable.DropHealthpack);

			if(this.is_champion == true) {
				this.drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
				this.drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData( /*fire rune*/0)); //way to identify rune
				this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData( /*healing rune*/2)); //way to identify rune
				this.drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
			}
		}
	}
}
