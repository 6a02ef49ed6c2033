/*
 * Implements an enemy that keeps growing while alive. The constructor sets its fixed stats.
 * LoadContent registers particles, sounds and a four-frame animation, creates the physics body
 * with its collision handlers and a light, and then seeds current_size from body_size. Every 0.1 s
 * of game time, Update widens the body radius by grow_rate until max_size is reached. Each growth
 * step also grows the light range and sprite scale in step with the radius, lowers the move-speed
 * multiplier and base_damage_input, and calls RecalculateStats. LoadBehaviors sets up one
 * behavior, and InitDropTable adds extra drop entries for champions.
 */
#region
using System;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.Utilities;
using Runers.Framework;
using FarseerPhysics.SamplesFramework;
#endregion

namespace Runers.Objects
{
	internal class Enemy_Consuming_Slime : Enemy
	{

        /// <summary>
        /// Physics radius currently applied to the body; starts at body_size once LoadContent runs
        /// and rises only in Update.
        /// </summary>
        float current_size;
        
        /// <summary>
        /// Game time of the last growth step; Update stores time.gameTime here whenever the 0.1 s
        /// interval has passed.
        /// </summary>
        System.TimeSpan last_grow_time = System.TimeSpan.Zero;

        int texture = -1;

        /// <summary>
        /// Starting at 0.55 with steps of 0.03, growth needs 182 steps, because the check happens
        /// before the add: 0.55 + 182 × 0.03 = 6.01. At 0.1 s per step that is about 18 s. Over
        /// that span the move-speed multiplier drops by 182 × 0.0025 = 0.455 and base_damage_input
        /// by 182 × 0.004 = 0.728.
        /// </summary>
        float max_size = 6f;
        float grow_rate = 0.03f;

        public Enemy_Consuming_Slime(ScreenSystem.PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
		{
            name = GameText.BeastiaryLibraryConsumingSlimeName;
			unique_object_id = 48;

			base_move_speed = 30f;
			base_hp = 37f;
			base_density = 1.66f;
			damage = 1f;
			body_size = 0.55f;
            xp = 8f;

            entity_type = Utilities.Enums.EntityType.Abomination;
        }

		public override void LoadContent()
		{
			base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle( "particles/xml/enemy_die" );

			s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die1");
			s_die2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die2");
			s_die3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die3");
			s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hit1");
			s_hit2 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hit2");
			s_hit3 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hit3");
            s_attack1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/slime/slime_attack" );

			string file_name = "enemies/slime/bigblack";
			texture = utm.RegisterAnimation(screen_source.ScreenManager, file_name, 150, 150, 4, 1, new Point[] {new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(3, 0)});

            // Update multiplies this same base factor by visual_scale, so the sprite keeps
            // matching the growing body.
            utm.SetScaleAll( 0.213333333f ); //32 / 150

			utm.SetSpeed(texture, 0.2f);
			utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;
			utm.SetStandardAnimation(0);

			on_hit_sound_function = OnHitSoundFunction3;
			die_sound_function = DieSoundFunction3;
			collision_attack_sound_function = CollisionAttackSoundFunction1;

            collision_attack_funtion = CollisionAttackFunctionStandard;

			// The body must exist before the handlers are attached, and Update later resizes its
			// first fixture directly.
			CreateStandardBody();
			body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            LoadLight( screen_source, screen_source.mLightTexture, 10f, Color.White, 1.0f, 1.0f, Krypton.Lights.ShadowType.Illuminated, true, true );

            // Seeded here rather than in the field initializer, so that growth always starts from
            // the stat set in the constructor.
            current_size = body_size;
		}

        public override void LoadBehaviors()
        {
            bm = new Utilities.BehaviorManager();

            /* BEHAVIOR SECTION */
            bm.AddBehavior();

            bm.behaviors[0].new_target_closest_hostile = true;
            bm.behaviors[0].look_at_target = true;
            bm.behaviors[0].zigs = true;
            bm.behaviors[0].zig_degrees = 15;
            bm.behaviors[0].direction_check_cooldown = 0.3f;
            bm.behaviors[0].move_move = 1;
            bm.behaviors[0].move_wait = 0.5f;
            bm.behaviors[0].direction_check_every_step = true;
        }

        public override void Update(Utilities.RunersTime time)
        {
            base.Update(time);
            
            // Growth stops once the enemy is flagged for removal or has no body, because the
            // fixture and the scale depend on it.
            if( !remove_me && body != null )
            {
                if( UberLibrary.uber_Misc.has_time_expired( 0.1f, last_grow_time, time ) )
                {
                    // The timer is restarted even when max_size has been reached, so a fully grown
                    // slime just keeps passing through this check.
                    last_grow_time = time.gameTime;

                    if( current_size < max_size )
                    {
                        if( light != null )
                        {
                            // grow_rate is in simulation units, so it is converted to display
                            // units to widen the light by the same amount as the body.
                            light.Range += ConvertUnits.ToDisplayUnits( grow_rate );
                        }

                        base_move_speed_multiplier -= 0.0025f;
                        base_damage_input -= 0.004f;

                        current_size += grow_rate;
                        
                        // Writes the radius straight onto the first fixture's shape, which assumes
                        // the standard body has at least one fixture.
                        body.FixtureList[0].Shape.Radius = current_size;
                        // The ratio to the starting size drives the sprite; for example,
                        // current_size 1.1 gives 1.1 / 0.55 = 2, so the scale is 0.4267.
                        visual_scale = current_size / body_size;
                        utm.SetScaleAll( 0.213333333f * visual_scale );

                        // Called after the multipliers change, so the lowered speed and damage
                        // values are applied.
                        RecalculateStats();
                    }
                }
            }
        }

        public override void InitDropTable()
        {
            // Clearing first keeps repeated calls from stacking duplicate entries.
            ClearDropTable();

            drop_table.AddEntry( 2f, DropTable.DropRune, new RuneDropperData( 1 ) );
            drop_table.AddEntry( 3f, DropTable.DropRune, new RuneDropperData( 0 ) );
            drop_table.AddEntry( 7f, DropTable.DropHealthpack );

            // Champions get these four entries in addition to the base ones, not in place of them.
            if( is_champion )
            {
                drop_table.AddEntry( 50f, DropTable.DropCombiner, 2 );
                drop_table.AddEntry( 10f, DropTable.DropRune, new RuneDropperData( 0 ) );
                drop_table.AddEntry( 5f, DropTable.DropRune, new RuneDropperData( 2 ) );
                drop_table.AddEntry( 5f, DropTable.DropHealthpack );
            }
        }
	}
}
