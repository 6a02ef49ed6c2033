/*
 * Defines an enemy that moves in a straight line, carries one Shifting Sands spell, and bursts
 * when it touches a wall or a Cat9 fixture. LoadBehaviors builds the behavior manager with one
 * behavior and one spell slot. LoadContent registers sounds, a looping three-frame animation and
 * the physics body, hooks the collision handlers, then stamps the spell cooldown through that
 * manager. The melee collision handler cancels contact between two Cat4 bodies. On a wall or Cat9
 * hit it queues a FairyExplosion death spell cast at its own position, dies, and still passes the
 * contact to the base handler.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects.Spells;
using Runers.Objects.Buffs;
using FarseerPhysics.Dynamics;
using UberLibrary;
using FarseerPhysics.Factories;

namespace Runers.Objects
{
    class Enemy_EarthBoss2_SpitBall : Enemy
    {
        int behavior_Straight;
        int spell_0_Spell_Shifting_Sands;
        /// <summary>
        /// Index returned by utm.RegisterAnimation; it stays -1 until LoadContent registers the
        /// animation.
        /// </summary>
        int texture = -1;

        public Enemy_EarthBoss2_SpitBall(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryEarthBoss2SpitBallName;
            unique_object_id = 172;
            base_move_speed = 20;
            base_hp = 25;
            base_density = 1.66f;
            damage = 1;
            body_size = .55f;

            entity_type = Utilities.Enums.EntityType.Abomination;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die1");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hit1");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            // The four frame points step 0, 1, 2 and back to 1, so with Restart looping the cycle
            // runs 0-1-2-1-0-1-2 and the sprite swings back and forth instead of jumping from the
            // last frame to the first.
            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/earthboss2/spit_ball", 32, 32, 3, 1,
                new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 0));
            utm.SetSpeed(texture, .2f);
            utm.animations[0].animation_loop_behavior = uber_Texture.LoopBahvior.Restart;
            utm.animations[0].use_body_rotation = true;
            utm.animations[0].scale = 1f;
            utm.SetStandardAnimation(0);

            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;

            //function for damaging something when you bump into it.
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The body has to exist before its collision and separation events can be hooked, so
            // CreateStandardBody comes first.
            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;
            // Stamps spell slot 0's internal cooldown with the current game time, so that cooldown
            // counts from when content loads.
            bm.SetInternalSpellCD(0, screen_source.time.gameTime);
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Straight = bm.AddBehavior();
            // bm must already exist here, since LoadContent calls bm.SetInternalSpellCD.
            spell_0_Spell_Shifting_Sands = bm.AddSpell(new Spell_Shifting_Sands(this, 
                false, -1), 1f, 0f, -1f, -1f, 0f, 1f, null);
            
            //Straight
            bm.behaviors[behavior_Straight].title = "Straight";
            // Zero zig degrees and no strafing inside the preferred distance keep this behavior a
            // plain straight approach.
            bm.behaviors[behavior_Straight].zig_degrees = 0f;
            bm.behaviors[behavior_Straight].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_Straight].direction_check_cooldown = 500;
            bm.behaviors[behavior_Straight].target_check_cooldown = .5f;
        }

        public override bool CollisionEventMelee(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Two Cat4 bodies, such as two of these balls, pass through each other: in Farseer,
            // returning false from OnCollision cancels the contact.
            if (b.Body.CollisionCategories == Category.Cat4 &&
                body.CollisionCategories == Category.Cat4)
            {
                return false;
            }
            // The death spell and death function are set before Die, so that Die casts the
            // FairyExplosion at the ball's own position.
            if (CollisionEventWallsOnly(a, b, c) || FixtureInCategories(b,
                    Category.Cat9))
            {
                this.on_death_spells.Add(new Spell_EarthBoss2_FairyExplosion(this, true, -1));
                this.death_function = DeathFunction.CastOnSelfPosition;
                Die(null);
            }
            // Reached even after Die, so the base handler's result still decides whether the
            // contact stays solid in the burst case.
            return base.CollisionEventMelee(a, b, c); 
        }
    }
}
