/*
 * Implements an enemy that chases its target, charges at it on a cycle, and teleports when its
 * health falls past fixed fractions. LoadContent registers particles, sounds and four directional
 * walk animations, then builds a body with a melee collision handler. LoadBehaviors creates a
 * teleport spell and a dummy spell, and adds only the dummy to Chase's castable list, with
 * ChargeStart passed alongside it. ChargeStart freezes the body and schedules Charge 0.5 s later;
 * Charge unfreezes it and pushes it toward the current target. RemoveHealth requests the teleport
 * through ShootSpellOverride at the 0.2, 0.4, 0.6 and 0.8 health thresholds.
 */
#region
using System.Collections.Generic;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Runers.Utilities;
#endregion

namespace Runers.Objects
{
	internal class Enemy_Shifting_Voidling : Enemy
	{
		#region BehaviorIndexDeclarations
		/// <summary>
		/// Indices returned by AddBehavior and AddSpell, used later to look up entries in
		/// bm.behaviors and bm.spells.
		/// </summary>
		int behavior_Chase;
		int spell_0_Spell_Entropic_Teleport;
		int spell_1_Dummy;
		#endregion

        Vector2 direction = Vector2.One;

        /// <summary>
        /// Remains -1 until LoadContent registers the charge particle; ChargeStart triggers it.
        /// </summary>
        int particle_charge_start = -1;

		public Enemy_Shifting_Voidling(ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
		{
            name = GameText.BeastiaryLibraryShiftingVoidlingName;
			unique_object_id = 67;

			base_move_speed = 45;
			base_hp = 20;
			base_density = 0.5f;
			damage = 2;
			body_size = 0.5f;
            xp = 6;

            entity_type = Utilities.Enums.EntityType.Beast;
		}

		public override void LoadContent()
		{
			base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle( "particles/xml/enemy_die" );
            particle_charge_start = screen_source.RegisterPEMParticle( "particles/enemy_xml/shifting_voidling_charge" );

			spells = new List<Spell>();

            s_hit_volume = 0.085f;
            s_attack_volume = 0.06f;
            s_die_volume = 0.09f;

            s_hit1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/voidling/voidling_hit1" );
            s_hit2 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/voidling/voidling_hit2" );
            s_hit3 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/voidling/voidling_hit3" );
            s_die1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/voidling/voidling_die1" );
            s_die2 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/voidling/voidling_die2" );
            s_die3 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/voidling/voidling_die3" );
            s_attack1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/voidling/voidling_attack1" );

            // The four walk animations come from the same sheet and differ only in row: row 0 is
            // down, 1 is right, 2 is left and 3 is up. Each uses three frames with the Reverse
            // loop and is scaled by movement.
            texture_left = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/voidling/voidling_yellow", 32, 0, 32, 0, 3, 4, new Vector2( 16, 16 ), new Point[] { new Point( 0, 2 ), new Point( 1, 2 ), new Point( 2, 2 ) } );
            utm.SetSpeed( texture_left, 0.55f );
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/voidling/voidling_yellow", 32, 0, 32, 0, 3, 4, new Vector2( 16, 16 ), new Point[] { new Point( 0, 3 ), new Point( 1, 3 ), new Point( 2, 3 ) } );
            utm.SetSpeed( texture_up, 0.55f );
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/voidling/voidling_yellow", 32, 0, 32, 0, 3, 4, new Vector2( 16, 16 ), new Point[] { new Point( 0, 0 ), new Point( 1, 0 ), new Point( 2, 0 ) } );
            utm.SetSpeed( texture_down, 0.55f );
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/voidling/voidling_yellow", 32, 0, 32, 0, 3, 4, new Vector2( 16, 16 ), new Point[] { new Point( 0, 1 ), new Point( 1, 1 ), new Point( 2, 1 ) } );
            utm.SetSpeed( texture_right, 0.55f );
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            utm.SetStandardAnimation( texture_down );

			on_hit_sound_function = OnHitSoundFunction3;
			update_direction_texture_function = UpdateDirectionTextureFunction4D;
			die_sound_function = DieSoundFunction3;
			collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

			CreateStandardBody();
			body.OnCollision += CollisionEventMelee;
		}

		public override void LoadBehaviors()
		{
			bm = new Utilities.BehaviorManager();

			/* SPELL SECTION */
			Spell spell_ref_0_Spell_Entropic_Teleport = new Runers.Objects.Spells.Spell_EntropicTeleport( this, false, -1 );
			Spell spell_ref_1_Dummy = new Runers.Objects.Spells.Spell_Dummy( this, false, -1 );


			/* BEHAVIOR SECTION */
			behavior_Chase = bm.AddBehavior();

			// The teleport is not put on Chase's can_shoot_spells list; in this class it is
			// reached only through ShootSpellOverride in RemoveHealth.
			spell_0_Spell_Entropic_Teleport = bm.AddSpell(spell_ref_0_Spell_Entropic_Teleport, 
										1,
										1,
										-1,
										-1,
										0.0f,
										1.0f,
										null
										);

			// ChargeStart is handed to AddSpell with the dummy spell, and ChargeStart in turn
			// schedules Charge.
			spell_1_Dummy = bm.AddSpell(spell_ref_1_Dummy, 
										1,
										0,
										-1,
										-1,
										0.0f,
										1.0f,
										ChargeStart
										);

			bm.behaviors[behavior_Chase].title = "Chase";
			bm.behaviors[behavior_Chase].can_shoot_spells.Add(spell_1_Dummy);
			bm.behaviors[behavior_Chase].zigs = true;
			bm.behaviors[behavior_Chase].zig_degrees = 27.0f;
			// A random value between -1 and 1 is drawn once per instance, so different voidlings
			// can zig differently.
			bm.behaviors[behavior_Chase].zig_preference = Globals.RandomIntBetween( -1, 1 );
			bm.behaviors[behavior_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_Chase].look_at_target = false;
			bm.behaviors[behavior_Chase].direction_check_cooldown = 0.1f;
            
            ((spell_ref_1_Dummy as Spells.Spell_Dummy)).SetCooldown( 2.35f );

            // Sets the teleport's cooldown modifier to 0, while the charge cycle is paced by the
            // 2.35 s cooldown set on the dummy spell just above.
            bm.spells[spell_0_Spell_Entropic_Teleport].spell.base_cooldown_modifier = 0;
		}

        /// <summary>
        /// The follow-up call is scheduled before movement is stopped. ResetDynamics clears
        /// velocity and forces, so the 0.5 s wind-up happens in place.
        /// </summary>
        private void ChargeStart()
        {
            Script.CallIn( screen_source, 0.5f, Charge, null );
            screen_source.TriggerPEMParticle( particle_charge_start, MyPositionInPixels );

            bm.behaviors[behavior_Chase].can_move = false;
            body.ResetDynamics();
        }

        /// <summary>
        /// Runs 0.5 s after ChargeStart, as scheduled by Script.CallIn.
        /// </summary>
        private void Charge( RunersTime time, object data )
        {
            // Movement is restored before the null checks, so the voidling is unfrozen even when
            // there is no target left to charge at.
            bm.behaviors[behavior_Chase].can_move = true;

            // The target or either body may have been removed during the 0.5 s delay.
            if( bm.GetCurrentBehavior().target != null && bm.GetCurrentBehavior().target.body != null && body != null )
            {
                // The force is the vector from this body to the target's body, scaled by 3000 ×
                // GetCurrentDensityMultiplier().
                ApplyForce( UberLibrary.uber_Misc.GetVectorToVector( body.Position, bm.GetCurrentBehavior().target.body.Position ), 3000 * GetCurrentDensityMultiplier() );
            }
        }

        /// <summary>
        /// Same structure as the other enemies' drop tables, except that the base rune entries use
        /// RuneDropperData 2 and 1.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();

            drop_table.AddEntry( 2f, DropTable.DropRune, new RuneDropperData( 2 ) );
            drop_table.AddEntry( 3f, DropTable.DropRune, new RuneDropperData( 1 ) );
            drop_table.AddEntry( 7f, DropTable.DropHealthpack );

            if( is_champion )
            {
                drop_table.AddEntry( 50f, DropTable.DropCombiner, 2 );
                drop_table.AddEntry( 10f, DropTable.DropRune, new RuneDropperData( 0 ) );
                drop_table.AddEntry( 5f, DropTable.DropRune, new RuneDropperData( 2 ) );
                drop_table.AddEntry( 5f, DropTable.DropHealthpack );
            }
        }

        /// <summary>
        /// The base call applies the damage first, so HPCrossedThreshold sees the health after this
        /// hit.
        /// </summary>
        public override void RemoveHealth(float amount, Hittable.RemoveHealthType type)
        {
            base.RemoveHealth(amount, type);

            // i = 1 to 4 tests the thresholds 0.2, 0.4, 0.6 and 0.8; 0 and 1.0 are never tested.
            // If HPCrossedThreshold reports every threshold passed by this hit, one hit from 90%
            // to 30% requests the teleport three times, at 0.8, 0.6 and 0.4.
            for( int i = 1; i <= 4; i++ )
            {
                if( HPCrossedThreshold( 0.2f * i ) )
                { 
                    bm.ShootSpellOverride( bm.GetCurrentBehavior(), spell_0_Spell_Entropic_Teleport );
                }
            }
        }
	}
}
