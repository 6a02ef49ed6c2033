/*
 * A zigzagging chaser with no attack of its own besides contact, which casts Ancient Laboratory
 * Cataclysm once as it dies. LoadBehaviors registers the spell but sets can_shoot false on the
 * only behavior, so the override call in Die is the one place it is cast. It reuses the shared
 * SeparationEvent logic for bullet hits and has an empty drop table.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics;
using FarseerPhysics.Factories;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.SamplesFramework;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using Runers.Objects;
using Runers.Objects.Spells;
using Forms = System.Windows.Forms;

namespace Runers.Objects
{
    class Enemy_Red_Drone : Enemy
    {
        
        int behavior_Chase;

        /// <summary>
        /// Spell index from bm.AddSpell. It is only used by Die, through ShootSpellOverride.
        /// </summary>
        int spell_0_Spell_Ancient_Laboratory_Cataclysm;

        //directions for sprite
        Vector2 direction = Vector2.One;

        /// <summary>
        /// Sets base stats only; content and the body are created in LoadContent.
        /// </summary>
        public Enemy_Red_Drone(PhysicsGameScreen source, int unique_id_override)
            : base(source, unique_id_override)
        {
            name = "Ancient Laboratory Red Drone";
            unique_object_id = 80;

            base_move_speed = 20;
            base_hp = 13;
            base_density = 1;
            damage = 1;
            body_size = .5f;
        }

        public override void LoadContent()
        {
            base.LoadContent();

            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");
            spells = new List<Spell>();

            s_hit_volume = .025f;
            s_attack_volume = .05f;
            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/drone_die");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");
            
            //TEXTURE SETTING and POINTS DEFINING
            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, "enemies/shockboss3/drone_red");
            // One registered animation, used as the standard one; the 4D direction function picks
            // the facing.
            utm.SetStandardAnimation(texture_down);

            //CALBACKS
            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();
            // Contact damage works through this melee handler, using the standard attack callbacks
            // set above.
            body.OnCollision += CollisionEventMelee;
        }

        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Chase = bm.AddBehavior();

            spell_0_Spell_Ancient_Laboratory_Cataclysm = bm.AddSpell(new Spell_Ancient_Laboratory_Cataclysm(this, false, -1), 1, 0, -1, -1, 0, 1);

            bm.behaviors[behavior_Chase].title = "Chase";
            
            bm.behaviors[behavior_Chase].zigs = true;
            // Shooting is turned off, so the Cataclysm spell is never cast during normal behavior.
            bm.behaviors[behavior_Chase].can_shoot = false;
            bm.behaviors[behavior_Chase].zig_degrees = 20;

            bm.behaviors[behavior_Chase].look_at_target = false;
            // Direction and target are re-checked every 0.1 and 0.2 respectively, which keeps the
            // zigzag chase responsive.
            bm.behaviors[behavior_Chase].direction_check_cooldown = .1f;
            bm.behaviors[behavior_Chase].target_check_cooldown = .2f;
        }

        /// <summary>
        /// The remove_me check makes the spell and base death run only while the drone has not yet
        /// been flagged for removal. The spell is fired before base.Die, while the drone's state is
        /// still intact.
        /// </summary>
        public override void Die()
        {
            if (remove_me == false)
            {
                bm.ShootSpellOverride(bm.GetCurrentBehavior(), spell_0_Spell_Ancient_Laboratory_Cataclysm);
                base.Die();
            }
        }

        /// <summary>
        /// Same bullet-separation handling as other enemies: the separating bullet's id leaves
        /// recently_hit_by, and its UserData is assumed to be a Bullet.
        /// </summary>
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);
            }
        }

        /// <summary>
        /// With no entries added after clearing, the drone drops nothing.
        /// </summary>
        public override void InitDropTable()
        {
            ClearDropTable();
        }
    }
}
