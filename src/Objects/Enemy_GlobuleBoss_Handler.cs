/*
 * Runs a phased boss fight built from globule enemies that share one boss health value and are
 * tracked through the room's enemy list. InitialSpawn places a static, inactive boss globule at
 * the room's camera center, and FightStart makes it dynamic. Update polls each frame and advances
 * the phase when tracked globules are flagged remove_me. When the first globule goes, phase 2
 * splits it into a water and an ice globule pushed apart. When both are gone, phase 3 releases
 * four splitting globules, and GlobuleSplit spawns further pairs. Once the room has no enemies,
 * phase 4 calls Destroy, which clears the room, unlocks a challenge and rolls for an unlockable.
 */
using System;

using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.ScreenSystem;

using FarseerPhysics.Dynamics;

using Microsoft.Xna.Framework;
using FarseerPhysics.SamplesFramework;

using UberLibrary;

namespace Runers.Objects
{
    class Enemy_GlobuleBoss_Handler : BossHandler
    {
        /// <summary>
        /// The phase-1 globule, set to null by Update once phase 2 has been triggered so the split
        /// happens only once.
        /// </summary>
        Enemy_WaterGlobule_Boss globule_p1;
        /// <summary>
        /// The phase-2 pair. Update sets each to null after it is flagged remove_me, and those null
        /// checks decide which position phase 3 starts from.
        /// </summary>
        Enemy_IceGlobule globule_ice_p2;
        Enemy_WaterGlobule globule_water_p2;

        int particle_globule_split = -1;

        int s_ice_split = -1;
        int s_water_split = -1;

        public Enemy_GlobuleBoss_Handler( PhysicsGameScreen screen_source )
            : base( screen_source )
        {
            // Loads the globule boss spell data before anything in this handler or its globules
            // can cast.
            Enemy_GlobuleBoss_SpellData.LoadSpellData();

            rune_affiliation = Runers.Utilities.Enums.Runes.Water;
            tier = 1;

            // Both values start at the scaled result of 500, so the fight begins at full health.
            boss_max_health = Enemy.ApplyLifeScaling( 500f );
            boss_health = boss_max_health;

            handler_title = "Droploid";
            handler_subtitle = "Gooey Globules of Grief";

            ticks.Add( 0.74f );
            ticks.Add( 0.48f );

            // Update has no branch for phase 0, so it does nothing until the phase becomes 1.
            phase = 0;

            particle_globule_split = screen_source.RegisterPEMParticle( "particles/enemies/waterboss1/globule_split" );

            s_ice_split = screen_source.RegisterSEMSoundEffect( "sfx/enemy/waterboss1/ice_split" );
            s_water_split = screen_source.RegisterSEMSoundEffect( "sfx/enemy/waterboss1/water_split" );
        }

        public override void InitialSpawn( Room room )
        {
            globule_p1 = new Enemy_WaterGlobule_Boss( screen_source, -1 );
            globule_p1.LoadContent();
            // The room stores its camera center in display units. ConvertUnits.ToSimUnits converts
            // it to Farseer physics units for the body position.
            globule_p1.body.Position = ConvertUnits.ToSimUnits( 
                room.camera_center_position );
            // A static, inactive body keeps the boss still and idle until FightStart switches it
            // to Dynamic.
            globule_p1.body.BodyType = BodyType.Static;
            globule_p1.active = ActiveState.Inactive;
            
            // do this last!
            globule_p1.FinalizeSetup();

            // Adding the boss to room.enemies as well as screen objects matters because phase 3
            // and Destroy both work from the room's enemy list.
            screen_source.objects.Add( globule_p1 );
            room.enemies.Add( globule_p1 );
        }

        public override void FightStart( RunersTime time, object data )
        {
            // If the phase-1 globule is already gone or has no body, base.FightStart is skipped as
            // well, not only the switch to Dynamic.
            if( globule_p1 != null && globule_p1.body != null )
            {
                base.FightStart( time, data );
                globule_p1.body.BodyType = BodyType.Dynamic;
            }
        }

        void TriggerPhase2( Vector2 position )
        {
            // Setting phase 2 first stops Update from re-entering the phase-1 branch. Both new
            // globules spawn at the same simulation-unit position, which is converted to display
            // units only for the particle effect.
            phase = 2;

            globule_water_p2 = new Enemy_WaterGlobule( screen_source, -1 );
            globule_water_p2.LoadContent();
            globule_water_p2.body.Position = position;
            globule_water_p2.Activate();
            globule_water_p2.FinalizeSetup();
            screen_source.objects.Add( globule_water_p2 );
            screen_source.current_room.enemies.Add( globule_water_p2 );

            globule_ice_p2 = new Enemy_IceGlobule( screen_source, -1 );
            globule_ice_p2.LoadContent();
            globule_ice_p2.body.Position = position;
            globule_ice_p2.Activate();
            globule_ice_p2.FinalizeSetup();
            screen_source.objects.Add( globule_ice_p2 );
            screen_source.current_room.enemies.Add( globule_ice_p2 );

            // One random angle serves both pushes. Water goes along it and ice along it plus π, so
            // with force 500 each the pair flies apart in exactly opposite directions.
            float value = Globals.RandomFloat( MathHelper.TwoPi );

            globule_water_p2.ApplyForce( uber_Misc.GetDirectionVectorFromRadians( value ), 500f );
            globule_ice_p2.ApplyForce( uber_Misc.GetDirectionVectorFromRadians( value + MathHelper.Pi ), 500f );

            screen_source.TriggerPEMParticle( particle_globule_split, 
                ConvertUnits.ToDisplayUnits( position ) );
        }

        void TriggerPhase3( Vector2 position )
        {
            phase = 3;

            screen_source.TriggerPEMParticle( particle_globule_split, 
                ConvertUnits.ToDisplayUnits( position ) );
            screen_source.PlaySEMSoundEffect( position, s_water_split, 0.1f, 1 );

            // Four splitting globules, each with splits = 1 and linked back through
            // source_handler. The two ice ones are pushed along ±direction with force 400. The two
            // water ones are pushed along the same vector rotated by π/2, so the four start 90°
            // apart.
            Vector2 direction = uber_Misc.GetDirectionVectorFromRadians( Globals.RandomFloat( MathHelper.TwoPi ) );

            Enemy_SplittingIceGlobule global = new Enemy_SplittingIceGlobule( screen_source, -1 );
            global.LoadContent();
            global.body.Position = position;
            global.Activate();
            global.FinalizeSetup();
            global.source_handler = this;
            global.splits = 1;
            screen_source.objects.Add( global );
            screen_source.current_room.enemies.Add( global );

            global.ApplyForce( direction, 400f );

            global = new Enemy_SplittingIceGlobule( screen_source, -1 );
            global.LoadContent();
            global.body.Position = position;
            global.Activate();
            global.FinalizeSetup();
            global.source_handler = this;
            global.splits = 1;
            screen_source.objects.Add( global );
            screen_source.current_room.enemies.Add( global );

            global.ApplyForce( -direction, 400f );

            Enemy_SplittingWaterGlobule global2 = new Enemy_SplittingWaterGlobule( screen_source, -1 );
            global2.LoadContent();
            global2.body.Position = position;
            global2.Activate();
            global2.FinalizeSetup();
            global2.source_handler = this;
            global2.splits = 1;
            screen_source.objects.Add( global2 );
            screen_source.current_room.enemies.Add( global2 );

            // RotateDirectionVector changes direction in place through ref. That is why the second
            // water globule can use -direction to go opposite the first.
            uber_Misc.RotateDirectionVector( ref direction, (float)Math.PI / 2f );
            global2.ApplyForce( direction, 400f );

            global2 = new Enemy_SplittingWaterGlobule( screen_source, -1 );
            global2.LoadContent();
            global2.body.Position = position;
            global2.Activate();
            global2.FinalizeSetup();
            global2.source_handler = this;
            global2.splits = 1;
            screen_source.objects.Add( global2 );
            screen_source.current_room.enemies.Add( global2 );

            global2.ApplyForce( -direction, 400f );
        }

        /// <summary>
        /// Spawns two globules of one kind at position, each carrying new_splits and this handler
        /// as source, pushed with force 400 in opposite random directions. Every call adds two
        /// entries to the room's enemy list, which delays the phase-3 end check until they too are
        /// removed.
        /// </summary>
        public void GlobuleSplit( Vector2 position, bool ice, int new_splits )
        {
            screen_source.TriggerPEMParticle( particle_globule_split, 
                ConvertUnits.ToDisplayUnits( position ) );
            screen_source.PlaySEMSoundEffect( position, ice ? s_ice_split : s_water_split, 
                0.1f, 1 );

            Vector2 direction = uber_Misc.GetDirectionVectorFromRadians( Globals.RandomFloat( MathHelper.TwoPi ) );

            if( ice )
            {
                Enemy_SplittingIceGlobule global = new Enemy_SplittingIceGlobule( screen_source, -1 );
                global.LoadContent();
                global.body.Position = position;
                global.Activate();
                global.FinalizeSetup();
                global.source_handler = this;
                global.splits = new_splits;
                screen_source.objects.Add( global );
                screen_source.current_room.enemies.Add( global );

                global.ApplyForce( direction, 400f );

                global = new Enemy_SplittingIceGlobule( screen_source, -1 );
                global.LoadContent();
                global.body.Position = position;
                global.Activate();
                global.FinalizeSetup();
                global.source_handler = this;
                global.splits = new_splits;
                screen_source.objects.Add( global );
                screen_source.current_room.enemies.Add( global );

                global.ApplyForce( -direction, 400f );
            }
            else
            {
                Enemy_SplittingWaterGlobule global2 = new Enemy_SplittingWaterGlobule( screen_source, -1 );
                global2.LoadContent();
                global2.body.Position = position;
                global2.Activate();
                global2.FinalizeSetup();
                global2.source_handler = this;
                global2.splits = new_splits;
                screen_source.objects.Add( global2 );
                screen_source.current_room.enemies.Add( global2 );
                global2.ApplyForce( direction, 400f );

                global2 = new Enemy_SplittingWaterGlobule( screen_source, -1 );
                global2.LoadContent();
                global2.body.Position = position;
                global2.Activate();
                global2.FinalizeSetup();
                global2.source_handler = this;
                global2.splits = new_splits;
                screen_source.objects.Add( global2 );
                screen_source.current_room.enemies.Add( global2 );
                global2.ApplyForce( -direction, 400f );
            }
        }

        /// <summary>
        /// Removes everything left in the room: each enemy's body is cleaned and the enemy flagged
        /// remove_me. The room list is iterated but not modified here.
        /// </summary>
        public override void Destroy(bool secret_unlocked = false)
        {
            foreach( Enemy e in screen_source.current_room.enemies )
            {
                e.CleanBody();
                e.remove_me = true;
            }

            // The Boss1 challenge is unlocked only on Adventure screens and only while it is still
            // Locked.
            if( screen_source.screen_type == PhysicsGameScreen.PhysicsScreenType.Adventure &&
                ChallengeLibrary.challenges[ (int)MasterChallengeList.Boss1 ].progress == Progress.Locked )
            {
                ChallengeLibrary.challenges[ (int)MasterChallengeList.Boss1 ].progress = Progress.Unlocked;
            }

            // unlockables
            if( BossUnlockableLibrary.boss_unlockables[ 0 ].progress == Progress.Locked &&
                Globals.RandomInt( 100 ) == 0 )
            {
                // When the first boss unlockable is still locked and Globals.RandomInt(100)
                // returns 0, it is unlocked. The passed-in secret_unlocked is then overwritten
                // with true.
                secret_unlocked = true;
                BossUnlockableLibrary.boss_unlockables[ 0 ].progress = Progress.Unlocked;
            }

            // The base class receives the flag after any change made by the unlock roll above.
            base.Destroy( secret_unlocked );
        }
        
        public override void Update( RunersTime time )
        {
            // Phase 1 waits for the boss globule to be flagged for removal. Its last_position
            // seeds phase 2, and clearing the field stops the split from repeating.
            if( phase == 1 )
            {
                if( globule_p1 != null && globule_p1.remove_me )
                {
                    TriggerPhase2( globule_p1.last_position );
                    globule_p1 = null;
                }
            }
            else if( phase == 2 )
            {
                // Phase 3 triggers from whichever globule went last, and the two conditions cannot
                // both be true in one frame. Ice goes last, or both go in the same frame: the
                // first condition fires at the ice position. Water goes after ice has already been
                // cleared: the second fires at the water position. The clearing steps below still
                // run after a trigger.
                if( globule_ice_p2 != null && ( globule_water_p2 == null || globule_water_p2.remove_me ) && globule_ice_p2.remove_me )
                {
                    TriggerPhase3( globule_ice_p2.last_position );
                }

                if( globule_water_p2 != null && globule_ice_p2 == null && globule_water_p2.remove_me )
                {
                    TriggerPhase3( globule_water_p2.last_position );
                }

                // Clearing removed globules here, after the phase-3 checks, lets those checks see
                // a globule in the frame it is flagged and then see null on later frames.
                if( globule_ice_p2 != null && globule_ice_p2.remove_me )
                {
                    globule_ice_p2 = null;
                }

                if( globule_water_p2 != null && globule_water_p2.remove_me )
                {
                    globule_water_p2 = null;
                }
            }
            else if( phase == 3 )
            {
                // The end check counts every enemy in the room, not only globules. Setting phase 4
                // before Destroy keeps this branch from calling Destroy again on the next frame.
                if( screen_source.current_room.enemies.Count == 0 )
                {
                    phase = 4;
                    Destroy();
                }
            }
        }
    }
}
