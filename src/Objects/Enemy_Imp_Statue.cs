/*
 * Defines a stationary destructible statue with a single frame and a light. Its one spell's
 * callback turns off shooting in its only behavior, which stands still. Enemy_Imp_Prime creates
 * these in SummonStatue.
 */
using Microsoft.Xna.Framework;
using UberLibrary;
using Krypton;
using Krypton.Lights;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Runers.Objects.Spells;


namespace Runers.Objects
{
	class Enemy_Imp_Statue : Enemy
	{
		// IDs
		int behavior_0_Chase;
		
		public Enemy_Imp_Statue(PhysicsGameScreen source, int unique_id_override)
			: base(source, unique_id_override)
		{
			name = GameText.BeastiaryLibraryImpStatueName;
			unique_object_id = 136;
			// No move speed or xp is set here, unlike the imps; its entity type is Destructible.
			base_hp = 15.0f;
			base_density = 1.0f;
			body_size = 0.5f;
			entity_type = EntityType.Destructible;

			shadow_size = ShadowSize.s16;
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
			texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/imp/imp_statue", 32, 0, 32, 0, 4, 16, new Vector2(16, 16),
				new Point[] { new Point(1, 0) });
			// A single-frame texture, registered as the down texture and also used as the standard
			// animation.
			utm.SetSpeed(texture_down, 0.35f);
			utm.animations[texture_down].animation_loop_behavior = uber_Texture.LoopBahvior.Reverse;
			utm.animations[texture_down].use_movement_multiplier = true;

			// standard animations - regular movement
			utm.SetStandardAnimation(texture_down);
			
			// standard callbacks for getting hurt, dying, animating/texturing, casting
			on_hit_sound_function = OnHitSoundFunction1;
			// Unlike the imps, it uses the single-sound hit and death hooks and sets no direction,
			// cast or hurt texture hooks.
			die_sound_function = DieSoundFunction1;

			// create body
			CreateStandardBody();

			LoadLight(screen_source, screen_source.mLightTexture, 35.0f, Color.White, 1.0f, 1.0f, ShadowType.Illuminated, true, true);
		}

		public override void LoadBehaviors()
		{
			bm = new BehaviorManager();

			behavior_0_Chase = bm.AddBehavior();

			// The spell index is not stored, because only the Casted callback refers back to this
			// spell.
			bm.AddSpell(new Spell_StatueDevils(this, false, -1), 1.0f, 0.0f, -1, -1, 0.0f, 1.0f, Casted);

			// STARE
			bm.behaviors[behavior_0_Chase].title = "Stand";
			// The only behavior never moves, so the statue stays where ReadyGo placed it.
			bm.behaviors[behavior_0_Chase].can_move = false;
		}

		private void Casted()
		{
			// Turns off shooting for the current behavior each time the callback runs, and nothing
			// here turns it back on.
			bm.GetCurrentBehavior().can_shoot = false;
		}
	}
}
