/*
 * A globule projectile-enemy that flies straight toward its target, drips a droplet spell, and
 * dies on contact with walls or Cat9 bodies. The Straight behavior has no zigzag and an extremely
 * long direction-check cooldown, so the heading set when it starts holds; the behavior also ends
 * on collision. The melee override decides contacts in order: contact with another Cat4 body is
 * cancelled while the globule itself is Cat4, wall or Cat9 contact kills it, and everything else
 * goes through the base melee handler. Unlike the other enemies shown, it subscribes the
 * separation handler itself.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input.Touch;
using UberLibrary;

using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;

using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;

using System.Windows.Forms;


namespace Runers.Objects
{
    class Enemy_WaterBulletGlobule : Enemy
    {
        /// <summary>
        /// Animation index for the globule's only animation.
        /// </summary>
        int texture;

        /// <summary>
        /// Behavior and spell indices returned by the BehaviorManager.
        /// </summary>
        int behavior_Straight;
        int spell_0_Spell_GlobuleBoss_Droplet;

        TimeSpan last_trail_left = TimeSpan.Zero;

        public Enemy_WaterBulletGlobule(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Globule";
            unique_object_id = 88;

            base_move_speed = 20;
            base_hp = 7;
            base_density = 1.66f;
            damage = 1;
            body_size = .55f;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();

            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_die");
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_hurt");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/slime/slime_attack");

            //TEXTURE SETTING and POINTS DEFINING
            texture = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/waterboss1/bulletslime_water", 32, 32, 3, 1, new Point[4] { new Point(0, 0), new Point(1, 0), new Point(2, 0), new Point(1, 0) });
            // The frames run 0,1,2,1 on a 3x1 sheet, a ping-pong loop that plays back smoothly
            // under Restart looping.
            utm.SetSpeed(texture, .2f);
            utm.animations[0].animation_loop_behavior = UberLibrary.uber_Texture.LoopBahvior.Restart;
            // The sprite rotates with the body, so it faces its direction of travel.
            utm.animations[0].use_body_rotation = true;
            utm.animations[0].scale = 1;

            utm.SetStandardAnimation(0);

            //callbacks
            on_hit_sound_function = OnHitSoundFunction1;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();
            body.OnCollision += CollisionEventMelee;
            // OnSeparation is wired here so the inherited SeparationEvent sees bullets leaving
            // contact.
            body.OnSeparation += SeparationEvent;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Straight = bm.AddBehavior();

            spell_0_Spell_GlobuleBoss_Droplet = bm.AddSpell(new Spell_GlobuleBoss_Droplet(this, false, -1), 1, .8f, -1, -1, 0, 1);

            bm.behaviors[behavior_Straight].title = "Straight";
            bm.behaviors[behavior_Straight].zig_degrees = 0;
            bm.behaviors[behavior_Straight].strafe_if_in_preffered_distance = false;
            // A cooldown of 500, against the sub-second values used elsewhere, means the direction
            // is effectively never recomputed: the globule travels in a straight line.
            bm.behaviors[behavior_Straight].direction_check_cooldown = 500;
            bm.behaviors[behavior_Straight].target_check_cooldown = .5f;
            // A collision ends the behavior. The melee override below also kills the globule on
            // wall and Cat9 hits.
            bm.behaviors[behavior_Straight].ends_at_collision = true;
        }

        /// <summary>
        /// Cat4-to-Cat4 contacts return false, which in Farseer's OnCollision disables the contact,
        /// so globules pass through one another.
        /// </summary>
        public override bool CollisionEventMelee(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (b.Body.CollisionCategories == Category.Cat4 && body.CollisionCategories == Category.Cat4)
            {
                return false;
            }
            else if (CollisionEventWallsOnly(a, b, c) || FixtureInCategories(b, Category.Cat9))
            {
                // The globule dies when CollisionEventWallsOnly reports true or the other fixture
                // is in Cat9, the category the statue destructible uses. Execution still falls
                // through to the base handler, so the same contact can deal melee damage.
                Die();
            }

            return base.CollisionEventMelee(a, b, c);
        }
    }
}
