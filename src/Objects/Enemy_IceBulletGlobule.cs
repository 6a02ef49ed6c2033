/*
 * Sets up a small ice projectile enemy that travels in a straight line and destroys itself on
 * impact. The constructor sets its stats. LoadContent registers sounds, a single looping animation
 * and the physics body, and hooks the collision and separation handlers. LoadBehaviors gives it
 * one straight-moving behavior plus an ice bolt spell. CollisionEventMelee decides whether a
 * contact is ignored, kills the globule, or is passed on to the base melee handling.
 */
using System;
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

using Runers.Objects;
using Runers.Objects.Spells;
using Runers.ScreenSystem;
using Runers.Utilities;

using UberLibrary;

using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision;

namespace Runers.Objects
{
    class Enemy_IceBulletGlobule : Enemy
    {
        TimeSpan last_trail_left = TimeSpan.Zero;

        int texture = -1;

        int behavior_Straight = -1;

        int spell_0_Spell_GlobuleBoss_Icebolt = -1;

        public Enemy_IceBulletGlobule(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = "Globule";
            unique_object_id = 89;

            base_move_speed = 20f;
            base_hp = 7f;
            base_density = 1.66f;
            damage = 1f;
            body_size = 0.55f;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            Point[] animation_list;

            // Frames 0, 1, 2, 1 make the three-frame row play forward and step back through the
            // middle frame before restarting.
            animation_list = new Point[4] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 0) };
            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/waterboss1/bulletslime_ice", 32, 32, 3, 1, animation_list);
            utm.SetSpeed(texture, 0.2f);
            // Animation index 0 is configured and made standard directly, rather than through the
            // returned texture handle.
            utm.animations[0].animation_loop_behavior = uber_Texture.LoopBahvior.Restart;
            utm.animations[0].scale = 1.0f;

            utm.SetStandardAnimation(0);

            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();
            // Both events go to this class's overrides, so the wall and destructible checks below
            // run on every contact.
            body.OnCollision += CollisionEventMelee;
            body.OnSeparation += SeparationEvent;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Straight = bm.AddBehavior();

            // The spell is registered in the same manager whose Straight behavior is configured
            // below.
            spell_0_Spell_GlobuleBoss_Icebolt = bm.AddSpell(new Spell_GlobuleBoss_Icebolt(this, false, -1), 1f, 0.8f, -1f, -1f, 0f, 1f, null);

            bm.behaviors[behavior_Straight].title = "Straight";
            bm.behaviors[behavior_Straight].zig_degrees = 0f;
            bm.behaviors[behavior_Straight].strafe_if_in_preffered_distance = false;
            bm.behaviors[behavior_Straight].direction_check_cooldown = 500f;
            bm.behaviors[behavior_Straight].target_check_cooldown = 0.5f;
            // The behavior is flagged to end on collision, while the collision handler separately
            // removes the globule from play.
            bm.behaviors[behavior_Straight].ends_at_collision = true;
        }

        /// <summary>
        /// Farseer treats a false return from OnCollision as a cancelled contact, so two Cat4
        /// bodies pass through each other.
        /// </summary>
        public override bool CollisionEventMelee(Fixture a, Fixture b, Contact c)
        {
            if (b.Body.CollisionCategories == Category.Cat4 && body.CollisionCategories == Category.Cat4)
                return false;
            else if (CollisionEventWallsOnly(a, b, c) == true || FixtureInCategories(b, Category.Cat9) == true)
                Die();
            
            return base.CollisionEventMelee(a, b, c);
        }
    }
}
