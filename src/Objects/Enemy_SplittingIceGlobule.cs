/*
 * Defines an ice globule enemy that moves about, casts two spells and can split when it dies. The
 * constructor fixes its stats. LoadContent registers its sounds, death particle and four-frame
 * animation, wires the sound and collision callbacks, builds the physics body and queues a death
 * spell. LoadBehaviors sets up two movement behaviors, each listing both as possible next
 * behaviors. Die asks the owning handler for a further split with one fewer remaining, puts an ice
 * buff on each player in the current room, then runs the base death logic.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using System.Xml.Serialization;
using FarseerPhysics.Factories;
using Runers.Utilities;
using Runers.ScreenSystem;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Common;
using Runers.Objects.Spells;
using UberLibrary;
using static UberLibrary.uber_Texture;
using Runers.Objects.Buffs;

namespace Runers.Objects
{
    class Enemy_SplittingIceGlobule : Enemy
    {
        /// <summary>
        /// Handle returned by utm.RegisterAnimation in LoadContent, used afterwards to set that
        /// animation's speed and scale.
        /// </summary>
        int texture;
        /// <summary>
        /// Handler that Die asks for a further split; while it is null, no split is requested.
        /// </summary>
        public Enemy_GlobuleBoss_Handler source_handler;
        /// <summary>
        /// Remaining split count; Die passes splits - 1 onward, so a globule with 2 hands on 1, and
        /// one with 0 requests no split at all.
        /// </summary>
        public int splits;

        int behavior_Random_Direction;
        int behavior_Towards_Player;


        int spell_0_Spell_GlobuleBoss_Hail;
        int spell_1_Spell_GlobuleBoss_Icetrail;

        TimeSpan last_trail_left = TimeSpan.Zero;

        public Enemy_SplittingIceGlobule(PhysicsGameScreen source, int unique_id_override) :
            base(source, unique_id_override) // standardish things are set up in here
        {
            name = "Ice Globule";
            unique_object_id = 87;

            base_move_speed = 40;
            base_hp = 20;
            base_density = 1.66f;
            damage = 1;
            body_size = 1;

            override_on_hit_max_hp = 30;

            boss_handler_triggerer = true;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            // The sheet is cut into 32x32 frames, and the four points list cells 0 to 3 of row 0
            // as the frame sequence.
            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/waterboss1/droploid_ice", 32, 32, 4, 1, new Point[]
            {
                new Point(0,0),
                new Point(1,0),
                new Point(2,0),
                new Point(3,0)
            });

            utm.SetSpeed(texture, 0.2f);
            utm.animations[0].animation_loop_behavior = LoopBahvior.Restart;
            utm.SetScale(texture, 2);

            utm.SetStandardAnimation(0);

            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;

            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The collision and separation handlers below attach to the body that
            // CreateStandardBody creates, so this call has to come first.
            CreateStandardBody();

            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;

            // Add the spells that shold be cast upon death
            on_death_spells.Add(new Spell_GlobuleBoss_BitingEchoes(this, true, -1));

            death_function = Hittable.DeathFunction.CastRandomDirection;
        }

        public override void LoadBehaviors()
        {
            // A new manager replaces any earlier one, and the indices returned by AddBehavior and
            // AddSpell below refer to this instance only.
            bm = new BehaviorManager();

            //Create the bheaviors needed to run
            behavior_Random_Direction = bm.AddBehavior();
            behavior_Towards_Player = bm.AddBehavior();


            spell_0_Spell_GlobuleBoss_Hail = bm.AddSpell(new Spell_GlobuleBoss_Hail(this, false, -1),
                1, 1, -1, -1, 0, 1, null);
            spell_1_Spell_GlobuleBoss_Icetrail = bm.AddSpell(new Spell_GlobuleBoss_IceTrail(this, false, -1),
                1, 0.5f, -1, -1, 0, 1, null);


            //Setup their datas
            bm.behaviors[behavior_Random_Direction].title = "Random_Direction";
            // Random_Direction takes a random heading instead of moving relative to a target and
            // ends at time 4; either behavior may follow it.
            bm.behaviors[behavior_Random_Direction].move_wait = 1;
            bm.behaviors[behavior_Random_Direction].new_direction_is_random_direction = true;
            bm.behaviors[behavior_Random_Direction].moves_regarding_target = false;
            bm.behaviors[behavior_Random_Direction].ends_at_time = 4;

            //Set possible behaviors for each behavior
            bm.behaviors[behavior_Random_Direction].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Random_Direction].possible_random_behaviors.Add(behavior_Towards_Player);


            //Setup theri date
            bm.behaviors[behavior_Towards_Player].title = "Towards_Player";
            // Towards_Player sets move and wait values of 0.8 and 0.2 and ends at time 5; either
            // behavior may follow it.
            bm.behaviors[behavior_Towards_Player].move_move = 0.8f;
            bm.behaviors[behavior_Towards_Player].move_wait = 0.2f;
            bm.behaviors[behavior_Towards_Player].ends_at_time = 5;

            //Set possible behaviors for each behavior
            bm.behaviors[behavior_Towards_Player].possible_random_behaviors.Add(behavior_Random_Direction);
            bm.behaviors[behavior_Towards_Player].possible_random_behaviors.Add(behavior_Towards_Player);
        }

        public override void Die()
        {
            // An object already flagged for removal neither requests a split nor buffs players
            // again, while base.Die still runs in every case.
            if (remove_me == false)
            {
                // Tell my boss that I have spawned too so that we don't get runaway splitting
                if (source_handler != null && splits > 0)
                {
                    // The split happens at the current body position; for example, a globule with
                    // splits of 3 passes 2 to the handler.
                    source_handler.GlobuleSplit(body.Position, true, splits-1);
                }

                // Boss Freeze effect
                var temp_objs = screen_source.current_room.GetAllObjects(UpdatableType.Player);
                // Each player object gets its own new buff instance with this globule as its
                // source.
                for (int i = 0; i < temp_objs.Count; i++)
                {
                    // Make the ice buff
                    Spell_GlobuleBoss_IceGlobule_Buff buff = new Spell_GlobuleBoss_IceGlobule_Buff(this);
                    uber_Misc.ApplyBuffSimple(temp_objs[i], buff);
                }
            }
            base.Die();
        }
    }
}
