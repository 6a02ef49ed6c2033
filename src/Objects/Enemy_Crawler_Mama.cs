/*
 * A large bug enemy that follows walls and destructibles, plays a throttled walking sound when
 * near the camera, and on death releases five smaller crawlers in random directions. The
 * constructor sets base stats and staggers the first sound time. LoadContent registers particles
 * and sounds, builds eight directional animations from one sprite sheet, and creates the physics
 * body with melee collision handlers. LoadBehaviors sets up a single wall-hugging behavior. Update
 * throttles the walk sound, Die spawns the brood before handing off to the base class, and
 * InitDropTable builds the loot entries, adding more for champions.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Microsoft.Xna.Framework;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

using ProjectMercury.Emitters;
using ProjectMercury.Renderers;


using UberLibrary;

using SpriteBatch = Microsoft.Xna.Framework.Graphics.SpriteBatch;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Enemy_Crawler_Mama : Enemy
    {
        /// <summary>
        /// Index returned by bm.AddBehavior in LoadBehaviors for the only behavior this enemy has.
        /// It is used only to configure that behavior.
        /// </summary>
        int behavior_Hug;

        public Enemy_Crawler_Mama( PhysicsGameScreen source, int unique_id_override )
            : base( source, unique_id_override )
        {
            name = "Crawler Mama";
            unique_object_id = 63;

            base_move_speed = 30f;
            base_hp = 22;
            base_density = 10f;

            damage = 1f;
            body_size = 0.8f;
            xp = 7f;

            entity_type = EntityType.Bug;

            // Field initializers run before a constructor body, so this value replaces the
            // TimeSpan.Zero given at the declaration below. It is what Update first compares
            // against. The random offset from Globals.RandomFloat(0.09f) keeps crawlers created in
            // the same frame from starting their sound timers together.
            last_sound_time = screen_source.time.gameTime + 
                TimeSpan.FromSeconds( Globals.RandomFloat( 0.09f ) );
        }

        /// <summary>
        /// Walk sound handle, left at -1 until LoadContent registers it. Update plays it.
        /// </summary>
        int s_walk = -1;
        TimeSpan last_sound_time = TimeSpan.Zero;

        public override void LoadContent()
        {
            base.LoadContent();

            // emitters
            particle_die = screen_source.RegisterPEMParticle( "particles/xml/enemy_die" );

            // setup all spells in code - dont use setup().  or do i?
            spells = new List< Spell >();

            // load sound effects
            s_walk = screen_source.RegisterSEMSoundEffect( "sfx/enemy/crawler/crawler_walk" );
            s_die1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/crawler/crawler_die1" );
            s_die_volume = 0.7f;

            s_hit1 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/crawler/crawler_hurt1" );
            s_hit2 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/crawler/crawler_hurt1" );
            s_hit3 = screen_source.RegisterSEMSoundEffect( "sfx/enemy/crawler/crawler_hurt1" );
            s_hit_volume = 0.7f;

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/crawler/crawler_attack" );
            s_attack_volume = 0.7f;

            // initialize textures      
            texture_down = utm.RegisterAnimation( screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 3, 8, 
                new Point[] {
                    new Point( 0, 0 ),
                    new Point( 1, 0 ),
                    new Point( 2, 0 ),
                    });
            // Each directional animation reads columns 0–2 of one row of the same 32x32
            // crawler_big sheet. Row 0 is down, 1 downright, 2 right, 3 upright, 4 up, 5 upleft, 6
            // left and 7 downleft. All eight share speed 0.85 and Reverse looping.
            utm.SetSpeed( texture_down, 0.85f );
            utm.SetLoopBehavior( texture_down, UberLibrary.uber_Texture.LoopBahvior.Reverse );
            utm.animations[texture_down].use_movement_multiplier = true;

            texture_downleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
            new Point[] {
                    new Point( 0, 7 ),
                    new Point( 1, 7 ),
                    new Point( 2, 7 ),
                    });
            utm.SetSpeed( texture_downleft, 0.85f );
            utm.SetLoopBehavior( texture_downleft, UberLibrary.uber_Texture.LoopBahvior.Reverse );
            utm.animations[texture_downleft].use_movement_multiplier = true;

            texture_left = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8, 
                new Point[] {
                    new Point( 0, 6 ),
                    new Point( 1, 6 ),
                    new Point( 2, 6 ),
                    });
            utm.SetSpeed( texture_left, 0.85f );
            utm.SetLoopBehavior( texture_left, UberLibrary.uber_Texture.LoopBahvior.Reverse );
            utm.animations[texture_left].use_movement_multiplier = true;

            texture_upleft = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] {
                    new Point( 0, 5 ),
                    new Point( 1, 5 ),
                    new Point( 2, 5 ),
                    });
            utm.SetSpeed( texture_upleft, 0.85f );
            utm.SetLoopBehavior( texture_upleft, UberLibrary.uber_Texture.LoopBahvior.Reverse );
            utm.animations[texture_upleft].use_movement_multiplier = true;

            texture_up = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] {
                    new Point( 0, 4 ),
                    new Point( 1, 4 ),
                    new Point( 2, 4 ),
                    });
            utm.SetSpeed( texture_up, 0.85f );
            utm.SetLoopBehavior( texture_up, UberLibrary.uber_Texture.LoopBahvior.Reverse );
            utm.animations[texture_up].use_movement_multiplier = true;

            texture_upright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] {
                    new Point( 0, 3 ),
                    new Point( 1, 3 ),
                    new Point( 2, 3 ),
                    });
            utm.SetSpeed( texture_upright, 0.85f );
            utm.SetLoopBehavior( texture_upright, UberLibrary.uber_Texture.LoopBahvior.Reverse );
            utm.animations[texture_upright].use_movement_multiplier = true;

            texture_right = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] {
                    new Point( 0, 2 ),
                    new Point( 1, 2 ),
                    new Point( 2, 2 ),
                    });
            utm.SetSpeed( texture_right, 0.85f );
            utm.SetLoopBehavior( texture_right, UberLibrary.uber_Texture.LoopBahvior.Reverse );
            utm.animations[texture_right].use_movement_multiplier = true;

            texture_downright = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/crawler/crawler_big", 32, 32, 2, 8,
                new Point[] {
                    new Point( 0, 1 ),
                    new Point( 1, 1 ),
                    new Point( 2, 1 ),
                    });
            utm.SetSpeed( texture_downright, 0.85f );
            utm.SetLoopBehavior( texture_downright, UberLibrary.uber_Texture.LoopBahvior.Reverse );
            utm.animations[texture_downright].use_movement_multiplier = true;

            // The standard animation is chosen by index 0 in utm.animations, not by one of the
            // texture_ handles stored above.
            utm.SetStandardAnimation( 0 );
            // scale textures to desired size
            for( int i = 0; i < utm.animations.Count; i++ )
            {
                // Doubles the scale of every animation in utm.animations, which includes any the
                // base LoadContent registered, not only the eight added here.
                utm.SetScale( i, 2f );
            }

            // setup sound functions
            on_hit_sound_function = OnHitSoundFunction3;
            die_sound_function = DieSoundFunction1;
            // The 8-direction function picks among the eight texture_ handles registered above, so
            // all of them must be set before it runs.
            update_direction_texture_function = UpdateDirectionTextureFunction8D;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            

            // create box2d representation
            CreateStandardBody();
            // These handlers attach to the body that CreateStandardBody provides, so they must
            // come after that call.
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;
        }

        // how the NPC makes decisions
        public override void LoadBehaviors()
        {
            // create behavior manager
            bm = new BehaviorManager();

            // add behavior
            behavior_Hug = bm.AddBehavior();
            // The single behavior follows walls and destructibles and rechecks its heading every
            // 0.1 s. With look_at_target off, the crawler does not turn to face its target.
            bm.behaviors[ behavior_Hug ].title = "Hug";
            bm.behaviors[ behavior_Hug ].hugs_walls_destructibles = true;
            bm.behaviors[ behavior_Hug ].direction_check_cooldown = 0.1f;

            bm.behaviors[ behavior_Hug ].look_at_target = false;
        }

        public override void Update( RunersTime time )
        {
            base.Update( time );

            // crawlers have a noise
            if( body != null && DistanceToCamera() < 30f && 
                uber_Misc.has_time_expired( 0.09f, last_sound_time, time ) )
            {
                // The walk sound plays only while the body exists, the crawler is within 30 units
                // of the camera, and 0.09 s have passed since the last play. Resetting the clock
                // here restarts that interval, so one crawler plays it at most about 11 times per
                // second (1 / 0.09 ≈ 11.1).
                last_sound_time = time.gameTime;
                screen_source.PlaySEMSoundEffect( body.Position, s_walk, 0.15f, 1 );
            }
        }

        public override void Die()
        {
            // Nothing happens once remove_me is set, so a repeat call after the enemy is flagged
            // for removal spawns no second brood and skips base.Die.
            if( !remove_me )
            {
                for( int i = 0; i < 5; i++ )
                {
                    // Each of the five children is a regular Enemy_Crawler with id override -1,
                    // the same value the other spawns in this code pass. It is created with
                    // awarded_xp already true.
                    Enemy crawler = new Enemy_Crawler( screen_source, -1 );
                    crawler.awarded_xp = true;
                    crawler.ReadyGo( body.Position );

                    // Heading and push are set after ReadyGo places the child at the mother's body
                    // position. Each uses its own random angle in [0, 2π), so a child's walking
                    // direction and its initial shove are independent.
                    crawler.bm.GetCurrentBehavior().direction = 
                        uber_Misc.GetDirectionVectorFromRadians( Globals.RandomFloat( MathHelper.TwoPi ) );
                    crawler.ApplyForce( uber_Misc.GetDirectionVectorFromRadians( Globals.RandomFloat( MathHelper.TwoPi ) ), 1750f );
                }

                // base.Die runs last, after the loop has read body.Position for all five children.
                base.Die();
            }
        }

        public override void InitDropTable()
        {
            // Clearing first means repeated calls rebuild the table rather than stacking duplicate
            // entries.
            ClearDropTable();

            // Every crawler mama gets two rune entries, with RuneDropperData 1 and 0, and one
            // health pack entry, with the first AddEntry arguments 2, 3 and 7.
            drop_table.AddEntry( 2f, new DropTable.DropFunction( DropTable.DropRune ), new RuneDropperData( 1 ) );
            drop_table.AddEntry( 3f, new DropTable.DropFunction( DropTable.DropRune ), new RuneDropperData( 0 ) );

            drop_table.AddEntry( 7f, new DropTable.DropFunction( DropTable.DropHealthpack ) );

            // Champion entries are added on top of the base three rather than replacing them. They
            // add a combiner with data 2, two more runes and a second health pack entry.
            if( is_champion )
            {
                drop_table.AddEntry( 50f, new DropTable.DropFunction( DropTable.DropCombiner ), 2 );
                drop_table.AddEntry( 10f, new DropTable.DropFunction( DropTable.DropRune ), new RuneDropperData( 0 ) );
                drop_table.AddEntry( 5f, new DropTable.DropFunction( DropTable.DropRune ), new RuneDropperData( 2 ) );
                drop_table.AddEntry( 5f, new DropTable.DropFunction( DropTable.DropHealthpack ) );
            }
        }

    }
}
