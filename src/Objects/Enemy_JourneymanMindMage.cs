/*
 * Sets up a mage enemy on the Enemy base class with the same load sequence as the other enemies
 * here. The constructor sets its stats. LoadContent registers sounds, twelve directional
 * animations from one sheet and the base-class hooks, and then builds the body. Its LoadBehaviors
 * creates a manager with a single Wander behavior and two spells; this class adds no champion
 * spell. InitDropTable rebuilds its loot entries and adds more when the mage is a champion.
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
	class Enemy_JourneymanMindMage : Enemy {
		/// <summary>
		/// This is the only behavior index. With nothing else registered, Wander has no other
		/// behavior to hand over to, and its next_behavior is left unset.
		/// </summary>
		private int behavior_Wander;

		private int spell_0_Spell_Phase_Missiles;
		private int spell_1_Spell_Chaos_Will;

		public Enemy_JourneymanMindMage(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
			this.name = "Journeyman Dark Mage";
			// unique_object_id 25 is shared by every instance; the per-instance value comes from
			// unique_id_override.
			this.unique_object_id = 25;
			this.base_move_speed = 20.0f;
			this.base_hp = 21.0f;
			this.base_density = 1.0f;
			this.body_size = 0.5f;
			this.xp = 6.0f;
			this.entity_type = EntityType.RunicMage;
		}

		public override void LoadContent() {
			base.LoadContent();
			this.particle_die = this.screen_source.RegisterPEMParticle("particles/xml/enemy_die");

			//sound and sprite stuff
			this.s_die1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead1");
			this.s_die2 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead2");
			this.s_die3 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_dead3");
			this.s_die_volume = 0.8f;
			this.s_hit1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt1");
			this.s_hit2 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt2");
			this.s_hit3 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/male/male_grunt3");
			this.s_hit_volume = 0.8f;

			// Each RegisterAnimation call returns an index into utm.animations, which the
			// following lines use. Walk frames share first coordinates 0 to 2 and take the
			// direction from the second: 5 left, 7 up, 4 down, 6 right.
			this.texture_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5) });
			this.utm.SetSpeed(this.texture_left, 0.55f);
			this.utm.animations[this.texture_left].animation_loop_behavior = LoopBahvior.Reverse;
			this.utm.animations[this.texture_left].use_movement_multiplier = true;

			this.texture_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
			this.utm.SetSpeed(this.texture_up, 0.55f);
			this.utm.animations[this.texture_up].animation_loop_behavior = LoopBahvior.Reverse;
			this.utm.animations[this.texture_up].use_movement_multiplier = true;

			this.texture_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
			this.utm.SetSpeed(this.texture_down, 0.55f);
			this.utm.animations[this.texture_down].animation_loop_behavior = LoopBahvior.Reverse;
			this.utm.animations[this.texture_down].use_movement_multiplier = true;
			
			this.texture_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
			this.utm.SetSpeed(this.texture_right, 0.55f);
			this.utm.animations[this.texture_right].animation_loop_behavior = LoopBahvior.Reverse;
			this.utm.animations[this.texture_right].use_movement_multiplier = true;

			// Hurt frames sit on second coordinate 8 and cast frames on 9. Both choose the
			// direction by the first coordinate in the same order: 1 left, 3 up, 0 down, 2 right.
			// Hurt frames pause 10 and cast frames pause 20.
			this.texture_hurt_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(1, 8) });
			this.utm.SetPause(this.texture_hurt_left, 10);

			this.texture_hurt_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(3, 8) });
			this.utm.SetPause(this.texture_hurt_up, 10);

			this.texture_hurt_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(0, 8) });
			this.utm.SetPause(this.texture_hurt_down, 10);
			
			this.texture_hurt_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(2, 8) });
			this.utm.SetPause(this.texture_hurt_right, 10);

			this.texture_cast_up = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(3, 9) });
			this.utm.SetPause(this.texture_cast_up, 20);

			this.texture_cast_right = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(2, 9) });
			this.utm.SetPause(this.texture_cast_right, 20);

			this.texture_cast_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(0, 9) });
			this.utm.SetPause(this.texture_cast_down, 20);

			this.texture_cast_left = this.utm.RegisterAnimation(this.screen_source.ScreenManager, "enemies/novice_mind_mage/novice_mind_mage_sprite_sheet", 28, 0, 48, 0, 5, 4, new Vector2(14.0f, 32.0f), new Point[] { new Point(1, 9) });
			this.utm.SetPause(this.texture_cast_left, 20);

			// Down walk becomes the standard animation once all twelve indices exist.
			this.utm.SetStandardAnimation(this.texture_down);

			this.on_hit_sound_function = OnHitSoundFunction3;
			this.on_hit_texture_function = OnHitTextureFunction4D;
			// spell_cast_texture_function is assigned here along with the hit, direction and death
			// hooks. All of them are set after every texture they could use has been registered.
			this.spell_cast_texture_function = SpellCastTextureFunction4D;
			this.update_direction_texture_function = UpdateDirectionTextureFunction4D;
			this.die_sound_function = DieSoundFunction3;

			// The body is created last, after the constructor has set body_size and base_density.
			CreateStandardBody();
		}

		public override void LoadBehaviors() {
			// A new manager is made on each call, so the indices stored below refer to it and
			// nothing registered before survives.
			this.bm = new BehaviorManager();

			//monster behaviors
			this.behavior_Wander = this.bm.AddBehavior();

			//monster spell behaviors
			this.spell_0_Spell_Phase_Missiles = this.bm.AddSpell(new Runers.Objects.Spells.Spell_Phase_Missiles(this, false, -1), 1.0f, 0.5f, -1.0f, -1, 0.0f, 1, null);
			// Chaos Will joins Phase Missiles in the same manager as Wander. The two calls differ
			// only in their spell and in their second argument, 0.0 here against 0.5.
			this.spell_1_Spell_Chaos_Will = this.bm.AddSpell(new Runers.Objects.Spells.Spell_Chaos_Will(this, false, -1), 1.0f, 0.0f, -1.0f, -1, 0.0f, 1, null);

			//monster behavior initializations
			this.bm.behaviors[behavior_Wander].title = "Wander";
			// Wander sets only a title, a preferred_distance of 10 and closest-hostile targeting;
			// every other setting stays at the manager's defaults.
			this.bm.behaviors[behavior_Wander].preferred_distance = 10;
			this.bm.behaviors[behavior_Wander].new_target_closest_hostile = true;
		}

		public override void InitDropTable() {
			// Cleared first so repeated calls do not duplicate entries. The common entries have
			// first arguments 5, 5 and 10, against 2, 3 and 7 for the fire knight and rock golem.
			// A champion adds four more entries on top, so fire rune and healthpack each appear
			// twice.
			this.ClearDropTable();
			this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData( /*earthen rune*/1)); //way to identify rune
			this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData( /*fire rune*/0)); //way to identify rune
			this.drop_table.AddEntry(10.0f, DropTable.DropHealthpack);

			if(this.is_champion == true) {
				this.drop_table.AddEntry(50.0f, DropTable.DropCombiner, 2);
				this.drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData( /*fire rune*/0)); //way to identify rune
				this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData( /*healing rune*/2)); //way to identify rune
				this.drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
			}
		}
	}
}
