/*
 * Defines an enemy caster. The constructor sets its stats, and LoadContent sets up its sprites,
 * sounds, light and physics body. Its AI is two behaviors in a BehaviorManager. LoadBehaviors
 * picks one pattern of Eruption_Warlock_Blast at random, with more patterns possible on deeper
 * levels, and only the first behavior lists it as a spell it can shoot. When life falls to half,
 * the first behavior hands over to a second one that keeps closer and retargets the closest
 * hostile. InitDropTable only clears the drop table and adds no entries.
 */
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using Krypton;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using UberLibrary;

namespace Runers.Objects
{
	class Eruption_Warlock : Enemy
	{

		#region BEHAVIORS
		/// <summary>
		/// Indices returned by bm.AddBehavior; they refer to the manager built in LoadBehaviors.
		/// </summary>
		int behavior_Wander_Full;
		int behavior_Wander_Half;
		#endregion
		#region SPELLS
		/// <summary>
		/// Index of the blast in bm, returned by AddSpell and placed in the first behavior's spell
		/// list.
		/// </summary>
		int spell_0_Warlock_Blast;
		#endregion
        #region ENUMS
        public int behaviorType;
        #endregion
		
		/// <summary>
		/// Only sets base stats and display values here; animations, sounds, the physics body and
		/// the light are created in LoadContent.
		/// </summary>
		public Eruption_Warlock(PhysicsGameScreen source, int unique_id_override) : base(source,unique_id_override)
		{

			name = GameText.BeastiaryLibraryEruptionWarlockName;
            unique_object_id = 131;

			base_move_speed = 20;
			base_hp = 10;
			base_density = 1.0f;
			
			body_size = .5f;
			
			entity_type = EntityType.RunicMage;

            shadow_size =ShadowSize.s24;
            shadow_offset_pixels = new Vector2(0,12);

		}
		public override void LoadContent()
		{
			base.LoadContent();


			particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
			s_die1 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/male/pack3/die1");
			s_die2 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/male/pack3/die2");
			s_die3 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/male/pack3/die3");
			s_die_volume = .4f;
			s_hit1 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/male/pack3/hit1");
			s_hit2 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/male/pack3/hit2");
			s_hit3 = screen_source.RegisterSEMSoundEffect(@"sfx/enemy/male/pack3/hit3");
			s_hit_volume = .4f;


			// All clips come from the same sheet, and each Point lists one frame. Walk clips use
			// second coordinates 4 to 7, cast clips 8 to 11, and hurt clips share 12 and differ in
			// the first coordinate. In every set the order is down, left, right, up.
			texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 5), new Point(1, 5), new Point(2, 5)});
			// Each walk clip runs at speed .55 with the Reverse loop behavior and
			// use_movement_multiplier set; the cast clips below get the same three settings.
			utm.SetSpeed(texture_left, .55f);
			utm.animations[texture_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_left].use_movement_multiplier = true;

			texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 7), new Point(1, 7), new Point(2, 7) });
			utm.SetSpeed(texture_up, .55f);
			utm.animations[texture_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_up].use_movement_multiplier = true;

			texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 4), new Point(1, 4), new Point(2, 4) });
			utm.SetSpeed(texture_down, .55f);
			utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_down].use_movement_multiplier = true;

			texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 6), new Point(1, 6), new Point(2, 6) });
			utm.SetSpeed(texture_right, .55f);
			utm.animations[texture_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_right].use_movement_multiplier = true;

			texture_hurt_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(1, 12) });
			// Hurt clips hold a single frame and get a pause of 10 instead of a speed or loop
			// setting.
			utm.SetPause(texture_hurt_left, 10);
			texture_hurt_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(3, 12) });
			utm.SetPause(texture_hurt_up, 10);
			texture_hurt_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 12) });
			utm.SetPause(texture_hurt_down, 10);
			texture_hurt_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(2, 12) });
			utm.SetPause(texture_hurt_right, 10);


			texture_cast_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 11), new Point(1, 11), new Point(2, 11) });
			utm.animations[texture_cast_up].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_up].use_movement_multiplier = true;
			utm.SetSpeed(texture_cast_up, .55f);

			texture_cast_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 10), new Point(1, 10), new Point(2, 10) });
			utm.animations[texture_cast_right].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_right].use_movement_multiplier = true;
			utm.SetSpeed(texture_cast_right, .55f);

			texture_cast_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 8), new Point(1, 8), new Point(2, 8) });
			utm.animations[texture_cast_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_down].use_movement_multiplier = true;
			utm.SetSpeed(texture_cast_down, .55f);

			texture_cast_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/novice_fire_mage/mage2_fire", 32, 0, 48, 0, 5, 4, new Vector2(14, 32),
				new Point[] { new Point(0, 9), new Point(1, 9), new Point(2, 9) });
			utm.animations[texture_cast_left].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_cast_left].use_movement_multiplier = true;
			utm.SetSpeed(texture_cast_left, .55f);

            // The down-facing walk is the standard clip. The delegates hook this enemy into shared
            // handlers for four-direction clips and three hit and die sounds, matching what was
            // registered above.
            utm.SetStandardAnimation(texture_down);
			on_hit_sound_function = OnHitSoundFunction3;
			on_hit_texture_function = OnHitTextureFunction4D;
			spell_cast_texture_function = SpellCastTextureFunction4DTimed;
			update_direction_texture_function = UpdateDirectionTextureFunction4D;
			die_sound_function = DieSoundFunction3;


			CreateStandardBody();

			this.LoadLight(screen_source, screen_source.mLightTexture, 50.0f, Color.Pink, 1.0f, .5f, Krypton.Lights.ShadowType.Illuminated, true,true);

		}
		public override void LoadBehaviors()
		{
			// A new manager is built on each call, so calling this again discards earlier
			// behaviors and spell indices.
			bm = new BehaviorManager();

			#region BEHAVIOR MAKING
			// Both behaviors are created before the setup section because Wander_Full's hand-off
			// field stores behavior_Wander_Half's index.
			behavior_Wander_Full = bm.AddBehavior();
            behavior_Wander_Half = bm.AddBehavior();
			#endregion

			#region SPELL MAKING
		    // range starts at 1 and gains one for each threshold the current level passes (above
		    // 1, 3, 5 and 7). Level 1 gives 1, level 4 gives 3, and level 8 or more gives 5.
		    int range = 1;
            if(Globals.current_level > 1)
            {
                range++;
            }
            if(Globals.current_level > 3)
            {
                range++;
            }
            if(Globals.current_level > 5)
            {
                range++;
            }
            if(Globals.current_level > 7)
            {
                range++;
            }

            // The random result becomes the blast's type, which Eruption_Warlock_Blast.Shoot maps
            // to a bullet pattern. It is drawn once here, so this warlock keeps the same pattern
            // for as long as these behaviors last.
            int random = Globals.RandomInt(range);
			spell_0_Warlock_Blast = bm.AddSpell(new Spells.Eruption_Warlock_Blast(this, false,-1,random), 1, 1.5f, -1, -1, 0, 1, null);
            
            #endregion
			#region BEHAVIOR SETUP
			bm.behaviors[behavior_Wander_Full].title = "Wander_Full";

			// Only this behavior lists the blast; Wander_Half adds nothing to can_shoot_spells.
			bm.behaviors[behavior_Wander_Full].can_shoot_spells.Add(spell_0_Warlock_Blast);
			bm.behaviors[behavior_Wander_Full].preferred_distance = 10;
			bm.behaviors[behavior_Wander_Full].avoids_hazards = true;
			// At half life the hand-off goes to Wander_Half, which prefers distance 6 instead of
			// 10 and sets new_target_closest_hostile.
			bm.behaviors[behavior_Wander_Full].ends_at_life_percent = .5f;
			bm.behaviors[behavior_Wander_Full].ends_at_life_percent_next_behavior = behavior_Wander_Half;

            bm.behaviors[behavior_Wander_Half].title = "Wander_Half";
            bm.behaviors[behavior_Wander_Half].preferred_distance = 6;
            bm.behaviors[behavior_Wander_Half].avoids_hazards = true;
            bm.behaviors[behavior_Wander_Half].new_target_closest_hostile = true;
			#endregion
		}
        public override void InitDropTable()
        {
     
            ClearDropTable();
        }

	}
}
