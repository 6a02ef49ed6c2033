/*
 * Sets up a rock golem enemy. LoadContent gives it one sprite and one sound of each kind, and it
 * attaches a melee collision handler after building the body. Its behavior manager alternates
 * between Chase and Strafe and holds two spells. A champion gets a third spell added to the same
 * manager. InitDropTable rebuilds its loot entries, including two combiner entries for a champion.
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
using Runers.Objects.Spells;

namespace Runers.Objects {
	class Enemy_Rock_Golem : Enemy {
		private int behavior_Chase;
		private int behavior_Strafe;

		private int spell_0_Spell_Stone_Devils;

		private int spell_1_Spell_BouncingBoulder;
		private int spell_2_Spell_RumblingEarth;

		private Vector2 direction = Vector2.One;

		public Enemy_Rock_Golem(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override) {
			this.name = "Rock Golem";
			this.unique_object_id = 46;
			this.base_move_speed = 26.0f;
			this.base_hp = 20.0f;
			// base_density is 30, against 1.0 for the other enemies in this document. damage is
			// set here, while the other enemies do not set it.
			this.base_density = 30.0f;
			this.damage = 1.0f;
			this.body_size = 0.5f;
			this.xp = 5.0f;
			this.entity_type = EntityType.Earthen;
		}

		public override void LoadContent() {
			base.LoadContent();
			this.particle_die = this.screen_source.RegisterPEMParticle("particles/xml/enemy_die");
			this.spells = new System.Collections.Generic.List<Spell>();

			// Only the first slot of each sound set is filled, and the hooks chosen below are the
			// Function1 variants.
			this.s_hit_volume = 0.025f;
			this.s_attack_volume = 0.05f;
			this.s_hit1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
			this.s_die1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmandeath1");
			this.s_attack1 = this.screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

			// A single animation, registered with no layout arguments or frame list, serves every
			// direction and is paired with the 1D direction hook.
			this.texture_down = this.utm.RegisterAnimation(this.screen_source.ScreenManager,"enemies/temp/rock_golem");
			this.utm.SetStandardAnimation(this.texture_down);

			this.on_hit_sound_function = OnHitSoundFunction1;
			this.update_direction_texture_function = UpdateDirectionTextureFunction1D;
			this.die_sound_function = DieSoundFunction1;
			this.collision_attack_sound_function = CollisionAttackSoundFunction1;

			this.collision_attack_funtion = CollisionAttackFunctionStandard;

			CreateStandardBody();
			// Subscribed after CreateStandardBody because this.body is dereferenced here and must
			// already refer to the body just built.
			this.body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);
		}

		public override void LoadBehaviors() {
			this.bm = new BehaviorManager();

			//monster behaviors
			this.behavior_Chase = this.bm.AddBehavior();
			this.behavior_Strafe = this.bm.AddBehavior();

			//monster spell behaviors
			this.spell_0_Spell_Stone_Devils = this.bm.AddSpell(new Runers.Objects.Spells.Spell_Stone_Devils(this, false, -1), 1.0f, 2, -1.0f, 5,0.0f,1, null);

			// Stone Devils, above, passes 5 as its fifth argument and Rumbling Earth passes 7,
			// where Bouncing Boulder and the other enemies' spells pass -1.
			this.spell_1_Spell_BouncingBoulder = this.bm.AddSpell(new Runers.Objects.Spells.Spell_BouncingBoulder(this, false, -1), 0.7f, 2.7f, -1.0f, -1, 0.0f, 1, null);

			//monster behavior initializations
			this.bm.behaviors[behavior_Chase].title = "Chase";
			// Chase and Strafe hand over to each other through next_behavior, and both use a
			// maximum_distance of 7. Chase exits on its inside-range flag and Strafe on its
			// outside-range flag. Strafe holds a preferred_distance of 5 and a strafe_direction of
			// 1.
			this.bm.behaviors[behavior_Chase].maximum_distance = 7;
			this.bm.behaviors[behavior_Chase].look_speed = 4.5f;
			this.bm.behaviors[behavior_Chase].strafe_if_in_preffered_distance = false;
			this.bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
			this.bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
			this.bm.behaviors[behavior_Chase].next_behavior = behavior_Strafe;
			this.bm.behaviors[behavior_Chase].ends_if_inside_range_bound = true;
			
			this.bm.behaviors[behavior_Strafe].title = "Strafe";
			this.bm.behaviors[behavior_Strafe].strafes = true;
			this.bm.behaviors[behavior_Strafe].strafe_direction = 1;
			this.bm.behaviors[behavior_Strafe].maximum_distance = 7;
			this.bm.behaviors[behavior_Strafe].preferred_distance = 5;
			this.bm.behaviors[behavior_Strafe].new_target_closest_hostile = true;
			this.bm.behaviors[behavior_Strafe].next_behavior = behavior_Chase;
			this.bm.behaviors[behavior_Strafe].ends_if_outside_range_bound = true;
		}
		public override void LoadChampionBehaviors() {
			// Added to the manager built in LoadBehaviors, so it must run after that method; a
			// later LoadBehaviors call would discard this spell.
			this.spell_2_Spell_RumblingEarth = this.bm.AddSpell(new Runers.Objects.Spells.Spell_RumblingEarth(this, false, -1), 0.8f, 1.3f, -1.0f, 7f, 0f, 1, null);
		}
		public override void SeparationEvent(Fixture a, Fixture b) {
			// Matches only an exact Cat3 or Cat11 category, and such a body's UserData must be a
			// Bullet for the cast to succeed.
			if(b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11) { //player or player bullet
				this.recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
			}
		}

		public override void InitDropTable() {
			this.ClearDropTable();
			//do the common drops and then the champion drops
			this.drop_table.AddEntry(2.0f, DropTable.DropRune, new RuneDropperData( /*earthen rune*/1)); //way to identify rune
			this.drop_table.AddEntry(3.0f, DropTable.DropRune, new RuneDropperData( /*fire rune*/0)); //way to identify rune
			this.drop_table.AddEntry(7.0f, DropTable.DropHealthpack);

			if(this.is_champion == true) {
				// Champion entries stack on the common ones. The two combiner entries differ in
				// their last argument, 3 and 2, with first arguments 5 and 45.
				this.drop_table.AddEntry(5.0f, DropTable.DropCombiner, 3);
				this.drop_table.AddEntry(45.0f, DropTable.DropCombiner, 2);
				this.drop_table.AddEntry(10.0f, DropTable.DropRune, new RuneDropperData( /*fire rune*/0)); //way to identify rune
				this.drop_table.AddEntry(5.0f, DropTable.DropRune, new RuneDropperData( /*healing rune*/2)); //way to identify rune
				this.drop_table.AddEntry(5.0f, DropTable.DropHealthpack);
			}
		}
	}
}
