/*
 * An ice globule used in the boss fight. It alternates at random between wandering and heading
 * toward the player while casting hail, an ice trail and a summon. The constructor sets its stats
 * and marks it as a boss that triggers the boss handler. LoadContent registers sounds, a
 * four-frame animation scaled by 4, and the physics body with melee handlers, and adds a
 * magic-missile spell cast on death. LoadBehaviors registers two behaviors that hand off to each
 * other, plus three spells. One is a dummy whose cast callback, SummonWaterBullet, spawns an
 * Enemy_IceBulletGlobule at this globule's position.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;

using Runers.Utilities;
using Runers.ScreenSystem;
using Runers.Objects.Spells;

using ProjectMercury.Emitters;
using ProjectMercury.Renderers;

using UberLibrary;

using SpriteBatch = Microsoft.Xna.Framework.Graphics.SpriteBatch;

namespace Runers.Objects
{
    class Enemy_IceGlobule : Enemy
    {
        int texture;

        int behavior_Random_Direction;
        int behavior_Towards_Player;

        int spell_0_Spell_GlobuleBoss_Hail;
        int spell_1_Spell_Dummy;
        int spell_2_Spell_GlobuleBoss_Icetrail;

        System.TimeSpan last_trail_left = TimeSpan.Zero;

        public Enemy_IceGlobule( PhysicsGameScreen source, int unique_id_override )
            : base( source, unique_id_override )
        {
            name = "Ice Droploid";
            unique_object_id = 85;

            base_move_speed = 40f;
            base_hp = 65f;
            base_density = 1.66f;

            damage = 1f;
            body_size = 3f;

            override_on_hit_max_hp = 30f;

            is_boss = true;
            boss_handler_triggerer = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            // emitters
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // setup all spells in code - dont use setup().  or do i?
            spells = new List<Spell>();

            // load sound effects
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");

            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            // initialize textures
            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/waterboss1/droploid_ice", 32, 32, 4, 1,
                new Point[] {
                    new Point( 0, 0 ),
                    new Point( 1, 0 ),
                    new Point( 2, 0 ),
                    new Point( 3, 0 ),});
            utm.SetSpeed(texture, 0.2f);
            // Restart looping, after frame 3 the animation starts again at frame 0, is set
            // directly on the animation at index 0, the same index chosen as the standard
            // animation below.
            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;

            // scale textures to desired size
            utm.SetScale(texture, 4f);

            // select starting texture
            utm.SetStandardAnimation(0);

            // setup sound functions
            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;
            

            // create box2d representation
            CreateStandardBody();

            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            // The magic missile goes into on_death_spells with setup true, unlike the behavior
            // spells below, which are created with setup false.
            on_death_spells.Add( new Spell_MagicMissile( this, true , -1) );
        }

        // how the NPC makes decisions
        public override void LoadBehaviors()
        {
            // create behavior manager
            bm = new BehaviorManager();

            // add behavior
            behavior_Random_Direction = bm.AddBehavior();
            behavior_Towards_Player = bm.AddBehavior();

            // add relevant spells to behavior
            spell_0_Spell_GlobuleBoss_Hail = bm.AddSpell( new Spell_GlobuleBoss_Hail( this, false ), 1f, 1f );
            // This spell is a Spell_Dummy. What this entry contributes is its SpellCastCallback,
            // which runs SummonWaterBullet when the spell is cast.
            spell_1_Spell_Dummy = bm.AddSpell( new Spell_Dummy( this, false , -1), 1f, 1f, -1f, -1f, 0f, 1f, new BehaviorSpellOptions.SpellCastCallback( SummonWaterBullet ) );
            spell_2_Spell_GlobuleBoss_Icetrail = bm.AddSpell( new Spell_GlobuleBoss_IceTrail( this, false , -1), 1f, 0.5f );

            // add behaviors
            bm.behaviors[ behavior_Random_Direction ].title = "Random_Direction";
            // Random_Direction waits 1 between moves, picks random headings without regard to the
            // target, and ends at 4. The next behavior is then drawn at random from both
            // behaviors, itself included.
            bm.behaviors[ behavior_Random_Direction ].move_wait = 1f;
            bm.behaviors[ behavior_Random_Direction ].new_direction_is_random_direction = true;
            bm.behaviors[ behavior_Random_Direction ].moves_regarding_target = false;
            bm.behaviors[ behavior_Random_Direction ].ends_at_time = 4f;
            bm.behaviors[ behavior_Random_Direction ].possible_random_behaviors.Add( behavior_Random_Direction );
            bm.behaviors[ behavior_Random_Direction ].possible_random_behaviors.Add( behavior_Towards_Player );

            // Towards_Player moves for 0.8 and waits 0.2 in each cycle and ends at 5. It then
            // picks randomly between the same two behaviors.
            bm.behaviors[ behavior_Towards_Player ].title = "Towards_Player";
            bm.behaviors[ behavior_Towards_Player ].move_move = 0.8f;
            bm.behaviors[ behavior_Towards_Player ].move_wait = 0.2f;
            bm.behaviors[ behavior_Towards_Player ].ends_at_time = 5f;
            bm.behaviors[ behavior_Towards_Player ].possible_random_behaviors.Add( behavior_Random_Direction );
            bm.behaviors[ behavior_Towards_Player ].possible_random_behaviors.Add( behavior_Towards_Player );
        }

        /// <summary>
        /// Spawns one Enemy_IceBulletGlobule with id override -1. Its position is copied from this
        /// globule's body only after Activate and FinalizeSetup have run.
        /// </summary>
        private void SummonWaterBullet()
        {
            Enemy_IceBulletGlobule global = new Enemy_IceBulletGlobule( screen_source, -1 );
            global.LoadContent();
            global.Activate();
            global.FinalizeSetup();
            global.body.Position = body.Position;
            screen_source.objects.Add( global );
            
            // add object to compliment other entity mechanics
            screen_source.current_room.enemies.Add( global );
        }
    }
}
