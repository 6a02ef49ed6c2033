/*
 * A small enemy that seeks out an active laboratory pillar and, on touching it, heals the pillar
 * and removes itself. LoadContent registers its particles, sounds and single sprite, then builds
 * the physics body with melee collision. LoadBehaviors gives it one chase behavior whose target
 * must be a pillar. CollisionEvent does the heal and adds the same amount to the boss handler. The
 * drone drops nothing.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using UberLibrary;
using FarseerPhysics;
using FarseerPhysics.SamplesFramework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    class Enemy_Green_Drone : Enemy
    {
        Vector2 direction = Vector2.One;

        int behavior_Chase;

        /// <summary>
        /// Sound and particle handles stay -1 until LoadContent registers them, so CollisionEvent
        /// depends on LoadContent having run first.
        /// </summary>
        int s_heal = -1;
        int particle_heal = -1;

        public Enemy_Green_Drone(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Ancient Laboratory Green Drone";
            unique_object_id = 79;

            base_move_speed = 20;
            base_hp = 8;
            base_density = 1.0f;
            damage = 1;
            body_size = .5f;

            
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            particle_heal = screen_source.RegisterPEMParticle("particles/non_spell_xml/drone_heal");

            spells = new List<Spell>();

            //sounds set
            s_hit_volume = 25.0f / 1000.0f;
            s_attack_volume = 50.0f / 1000.0f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/drone_die");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");
            s_heal = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/drone_heal");

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "enemies/shockboss3/drone_green" });
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction1D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            // The body has to exist before the melee handler can be attached to its OnCollision
            // event.
            CreateStandardBody();

            body.OnCollision += CollisionEventMelee;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();

            bm.behaviors[behavior_Chase].title = "Chase";
            // The target flags ask for a random hostile of type Enemy_Ancient_Laboratory_Pillar,
            // chosen only while the drone has no target.
            bm.behaviors[behavior_Chase].new_target_random_hostile = true;
            bm.behaviors[behavior_Chase].new_target_is_class_type = typeof(Enemy_Ancient_Laboratory_Pillar);
            bm.behaviors[behavior_Chase].new_target_requires_null_target = true;
            bm.behaviors[behavior_Chase].look_at_target = true;
            bm.behaviors[behavior_Chase].direction_check_cooldown = .1f;
            bm.behaviors[behavior_Chase].target_check_cooldown = .2f;
        }

        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // The pillar test checks category Cat4, then the exact runtime type of UserData, so
            // subclasses do not match, and then that the pillar is Active. Any other contact falls
            // through to the base handler.
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat4 && b.Body.UserData.GetType() == typeof(Enemy_Ancient_Laboratory_Pillar) &&
                ((Enemy_Ancient_Laboratory_Pillar)b.Body.UserData).active == Runers.Utilities.Enums.ActiveState.Active)
            {
                Enemy_Ancient_Laboratory_Pillar pillar = (Enemy_Ancient_Laboratory_Pillar)b.Body.UserData;
                // The heal is capped at the missing health. For example, a pillar at 95 of 100
                // gets 5, not 10, and the boss handler receives that same capped 5.
                float heal = 10;
                if (pillar.current_hp + heal > pillar.max_hp)
                    heal = pillar.max_hp - pillar.current_hp;
                pillar.current_hp += heal;
                screen_source.boss_handler.AddHealth(heal);

                screen_source.PlaySEMSoundEffect(b.Body.Position, s_heal, 70.0f / 1000.0f, 1);

                screen_source.TriggerPEMParticle(particle_heal, ConvertUnits.ToDisplayUnits(b.Body.Position));
                // The heal uses up the drone: its body is cleaned and it is flagged for removal.
                // Returning false tells Farseer to ignore this contact.
                CleanBody();
                remove_me = true;
                return false;
            }
            return base.CollisionEvent(a,b,c);
        }

        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // Cat3 and Cat11 bodies are treated as bullets, and the cast assumes their UserData is
            // a Bullet. When contact ends, the bullet's id is dropped from recently_hit_by.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        /// <summary>
        /// Clearing the table and adding no entries leaves the drone with no drops.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
        }
    }
}
