/*
 * Implements an enemy that speeds up while its target stays close. LoadContent registers rage and
 * death particles and sounds. It also registers walk, cast and single-frame hurt animations for
 * four directions from one sheet, then creates the body with a melee collision handler and a green
 * light. LoadBehaviors builds one Chase behavior whose zig preference and zig angle are drawn at
 * random per instance. While the target is within hunt_radius and the move-speed multiplier is
 * below 5, Update emits the rage particle every frame and raises the multiplier by 0.05 every 0.25
 * s. Nothing in this class lowers the multiplier again.
 */
#region
using System;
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
	internal class Enemy_Zombie : Enemy
	{
		#region BehaviorIndexDeclarations
		/// <summary>
		/// Index returned by AddBehavior; LoadBehaviors uses it to configure the Chase entry.
		/// </summary>
		int behavior_0_Chase;
		#endregion

        /// <summary>
        /// Remains -1 until LoadContent registers it; Update fires it while the target is within
        /// hunt_radius.
        /// </summary>
        int particle_rage = -1;

		public Enemy_Zombie(ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
		{
            name = GameText.BeastiaryLibraryZombieName;
			unique_object_id = 114;

			base_move_speed = 16;
			base_hp = 15;
			base_density = 1.0f;
			damage = 1f;
			body_size = 0.4f;
            xp = 3f;

            entity_type = Utilities.Enums.EntityType.Undead;
            shadow_size = Enemy.ShadowSize.s16;
            // Moves the shadow 8 pixels down from the body position.
            shadow_offset_pixels = new Vector2(0.0f, 8.0f);
        }

		public override void LoadContent()
		{
			base.LoadContent();
            particle_rage = screen_source.RegisterPEMParticle( "particles/enemy_xml/zombie_rage" );
            particle_die = screen_source.RegisterPEMParticle( "particles/xml/enemy_die" );

			spells = new List<Spell>();

            s_hit_volume = 0.075f;
            s_attack_volume = 0.05f;
            s_die_volume = 0.075f;

            s_hit1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/zombie/zombie_hit1" );
            s_hit2 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/zombie/zombie_hit2" );
            s_hit3 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/zombie/zombie_hit3" );
            s_die1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/zombie/zombie_die1" );
            s_die2 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/zombie/zombie_die2" );
            s_die3 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/zombie/zombie_die3" );
            s_attack1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/zombie/zombie_attack1" );

            // Sheet layout as registered here: walk rows are 1 down, 2 left, 3 right and 4 up.
            // Cast rows are 5 down, 6 left, 7 right and 8 up. Row 9 holds the hurt frames. Each
            // walk animation uses three frames with a 0.55 speed and the Reverse loop.
            texture_left = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 2 ), new Point( 1, 2 ), new Point( 2, 2 ) } );
            utm.SetSpeed( texture_left, 0.55f );
            utm.animations[texture_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 4 ), new Point( 1, 4 ), new Point( 2, 4 ) } );
            utm.SetSpeed( texture_up, 0.55f );
            utm.animations[texture_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_down = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 1 ), new Point( 1, 1 ), new Point( 2, 1 ) } );
            utm.SetSpeed( texture_down, 0.55f );
            utm.animations[texture_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 3 ), new Point( 1, 3 ), new Point( 2, 3 ) } );
            utm.SetSpeed( texture_right, 0.55f );
            utm.animations[texture_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_right].use_movement_multiplier = true;

            // Unlike the walk animations, the cast animations get no SetSpeed call.
            texture_cast_up = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 8 ), new Point( 1, 8 ), new Point( 2, 8 ) } );
            utm.animations[texture_cast_up].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_up].use_movement_multiplier = true;
            
            texture_cast_right = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 7 ), new Point( 1, 7 ), new Point( 2, 7 ) } );
            utm.animations[texture_cast_right].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_right].use_movement_multiplier = true;

            texture_cast_down = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 5 ), new Point( 1, 5 ), new Point( 2, 5 ) } );
            utm.animations[texture_cast_down].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_down].use_movement_multiplier = true;

            texture_cast_left = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 6 ), new Point( 1, 6 ), new Point( 2, 6 ) } );
            utm.animations[texture_cast_left].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Reverse;
            utm.animations[texture_cast_left].use_movement_multiplier = true;

            // Each hurt animation is a single frame from row 9, in column order 0 down, 1 left, 2
            // right, 3 up. This column order differs from the order of the walk rows.
            texture_hurt_left = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 1, 9 ) } );
            utm.SetPause( texture_hurt_left, 10 );

            texture_hurt_up = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 3, 9 ) } );
            utm.SetPause( texture_hurt_up, 10 );

            texture_hurt_down = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 0, 9 ) } );
            utm.SetPause( texture_hurt_down, 10 );

            texture_hurt_right = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/zombie/zombie", 32, 0, 32, 0, 4, 11, new Vector2( 16, 18 ), new Point[] { new Point( 2, 9 ) } );
            utm.SetPause( texture_hurt_right, 10 );

            utm.SetStandardAnimation( texture_down );

			on_hit_sound_function = OnHitSoundFunction3;
            // Paired with the hurt animations above; the voidling sets no hit texture function and
            // registers no hurt frames.
            on_hit_texture_function = OnHitTextureFunction4D;
			update_direction_texture_function = UpdateDirectionTextureFunction4D;
			die_sound_function = DieSoundFunction3;
			collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

			CreateStandardBody();
			body.OnCollision += CollisionEventMelee;

            // The light uses a range of 15 in green, compared with the slime's range of 10 in
            // white.
            LoadLight( screen_source, screen_source.mLightTexture, 15f, Color.Green, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true );
		}

		public override void LoadBehaviors()
		{
			bm = new Utilities.BehaviorManager();

			/* BEHAVIOR SECTION */
			behavior_0_Chase = bm.AddBehavior();

			bm.behaviors[behavior_0_Chase].title = "Chase";
			bm.behaviors[behavior_0_Chase].new_target_closest_hostile = true;
            bm.behaviors[behavior_0_Chase].look_at_target = false;
			bm.behaviors[behavior_0_Chase].zigs = true;
			// Both the zig preference (a float between -0.5 and 0.5) and the zig angle (24 to 30
			// degrees) are drawn once per instance.
			bm.behaviors[behavior_0_Chase].zig_preference = Globals.RandomFloatBetween( -0.5f, 0.5f );
			bm.behaviors[behavior_0_Chase].direction_check_cooldown = 0.2f;
            bm.behaviors[behavior_0_Chase].zig_degrees = Globals.RandomIntBetween( 24, 30 );
		}

        public override void InitDropTable()
        {
            ClearDropTable();

            // Champions get the four entries below in addition to these three.
            drop_table.AddEntry( 2f, DropTable.DropRune, new RuneDropperData( 1 ) );
            drop_table.AddEntry( 3f, DropTable.DropRune, new RuneDropperData( 0 ) );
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
        /// Declared next to Update, which is the only method that reads or writes these fields.
        /// </summary>
        System.TimeSpan last_hunt_time = System.TimeSpan.Zero;
        /// <summary>
        /// Compared against Vector2.Distance between the physics bodies' positions, so it is in
        /// simulation units, not pixels.
        /// </summary>
        float hunt_radius = 7.0f;

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);

            // Ramping stops once the multiplier reaches 5. Because the check comes before the add,
            // the value can end up to 0.05 above 5. If the multiplier starts at 1.0, reaching 5
            // takes 80 steps, which is about 20 s in range.
            if( base_move_speed_multiplier < 5 && !remove_me && body != null )
            {
                if( bm.GetCurrentBehavior().target != null && bm.GetCurrentBehavior().target.body != null )
                {
                    if( (Vector2.Distance( body.Position, bm.GetCurrentBehavior().target.body.Position ) <= hunt_radius) )
                    {
                        // Fires on every Update while in range, not on the timer, and is placed 17
                        // pixels above the body.
                        screen_source.TriggerPEMParticle( particle_rage, MyPositionInPixels + new Vector2( 0, -17 ) );

                        // The speed-up is gated to one 0.05 step per 0.25 s, which is 0.2 per
                        // second while the target stays within range.
                        if( UberLibrary.uber_Misc.has_time_expired( 0.25f, last_hunt_time, time ) )
                        {
                            last_hunt_time = time.gameTime;
                            base_move_speed_multiplier += 0.05f;
                        }
                    }
                }
            }
        }
	}
}
