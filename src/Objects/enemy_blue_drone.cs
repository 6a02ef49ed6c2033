/*
 * Implements an enemy drone that moves to a random point, lays an Elemental Mine when it arrives
 * and then switches to chasing. LoadContent registers its sounds, its single-frame animation and
 * its callbacks, and creates the body with a melee collision handler. LoadBehaviors builds three
 * behaviors and one spell, and their returned indices chain them as FindMineSpot, then LayMine,
 * then Chase. SeparationEvent forgets bullets of categories 3 and 11 once they separate, so they
 * can hit the drone again. The drone drops nothing.
 */
using System.Collections.Generic;
using Runers.Utilities;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Objects.Spells;

/// <summary>
/// A standard enemy.
/// </summary>
namespace Runers.Objects
{
    class Enemy_Blue_Drone : Enemy
    {
        Vector2 direction = Vector2.One;

        // Init by LoadBehaviors
        int behavior_FindMineSpot = -1;
        int behavior_Chase = -1;
        int behavior_LayMine = -1;

        /// <summary>
        /// Index returned by bm.AddSpell; it stays -1 until LoadBehaviors runs.
        /// </summary>
        int spell_0_Spell_Ancient_Laboratory_Elemental_Mine = -1;
        
        public Enemy_Blue_Drone(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            this.name = "Ancient Laboratory Blue Drone";
            this.unique_object_id = 81;
            this.base_move_speed = 20;
            this.base_hp = 12;
            this.base_density = 1;
            this.damage = 1;
            this.body_size = 0.5f;
        }

        /// <summary>
        /// Load per-enemy static graphic content which is not procedural.
        /// </summary>
        override public void LoadContent()
        {
            base.LoadContent();
            particle_die = screen_source.RegisterPEMParticle("particles/xml/enemy_die");

            // spells is replaced with a new empty list each time content loads.
            spells = new List<Spell>();

            s_hit_volume = 0.025f;
            s_attack_volume = 0.05f;

            s_hit1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmangethit2");
            s_die1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/shockboss3/drone_die");
            s_attack1 = screen_source.RegisterSEMSoundEffect("sfx/enemy/rat/ratmanattack1");

            texture_down = utm.RegisterAnimation(screen_source.ScreenManager, new string[] { "enemies/shockboss3/drone_blue" }); ;
            utm.SetStandardAnimation(texture_down);

            on_hit_sound_function = OnHitSoundFunction1;
            update_direction_texture_function = UpdateDirectionTextureFunction4D;
            die_sound_function = DieSoundFunction1;
            collision_attack_sound_function = CollisionAttackSoundFunction1;
            collision_attack_funtion = CollisionAttackFunctionStandard;

            CreateStandardBody();
            // Must follow CreateStandardBody, because the body only exists after that call.
            body.OnCollision += new OnCollisionEventHandler(CollisionEventMelee);

        }


        public override void LoadBehaviors()
        {

            bm = new BehaviorManager();
            behavior_FindMineSpot = bm.AddBehavior();
            behavior_Chase = bm.AddBehavior();
            behavior_LayMine = bm.AddBehavior();

            spell_0_Spell_Ancient_Laboratory_Elemental_Mine = bm.AddSpell(new Spell_Ancient_Laboratory_Elemental_Mine(this, false, -1), 1, 0, -1, -1, 0, 1, null);



            bm.behaviors[behavior_FindMineSpot].title = "FindMineSpot";
            // While heading for a random point instead of the closest hostile, the drone zigzags
            // by 20 degrees. It checks direction every 0.3 and picks a new target only on a 100
            // cooldown.
            bm.behaviors[behavior_FindMineSpot].zigs = true;
            bm.behaviors[behavior_FindMineSpot].zig_degrees = 20;
            
            bm.behaviors[behavior_FindMineSpot].new_target_closest_hostile = false;
            bm.behaviors[behavior_FindMineSpot].new_target_random_point = true;
            bm.behaviors[behavior_FindMineSpot].can_shoot = false;

            bm.behaviors[behavior_FindMineSpot].direction_check_cooldown = 0.3f;
            bm.behaviors[behavior_FindMineSpot].target_check_cooldown =100.0f;
            // Reaching the random point hands control to LayMine.
            bm.behaviors[behavior_FindMineSpot].move_to_point_reached_next_behavior = behavior_LayMine;

            bm.behaviors[behavior_Chase].title = "Chase";
            // Chase never shoots, so after one mine the drone only pursues.
            bm.behaviors[behavior_Chase].can_shoot = false;
      
            bm.behaviors[behavior_LayMine].title = "LayMine";
            bm.behaviors[behavior_LayMine].can_shoot_spells.Add(spell_0_Spell_Ancient_Laboratory_Elemental_Mine);
            // On arrival, LayMine forces the mine shot, and ends_on_spell_shoot then moves the
            // drone on to Chase.
            bm.behaviors[behavior_LayMine].arriving_callback = LayMine;
            bm.behaviors[behavior_LayMine].ends_on_spell_shoot = true;
            bm.behaviors[behavior_LayMine].next_behavior = behavior_Chase;


        }
        private void LayMine(Utilities.Behavior b = null)
        {
            // Shoots the mine spell through the current behavior, whatever that behavior allows by
            // itself; the parameter b is not used.
            bm.ShootSpellOverride(bm.GetCurrentBehavior(),spell_0_Spell_Ancient_Laboratory_Elemental_Mine);
        }
        public override void SeparationEvent(Fixture a, Fixture b)
        {
            // Only bodies of categories 3 or 11 are handled, and their user data is cast to
            // Bullet. Removing the id from recently_hit_by lets that bullet hit again.
            if (b.Body.CollisionCategories == Category.Cat3 || b.Body.CollisionCategories == Category.Cat11)
            {
                recently_hit_by.Remove(((Bullet)b.Body.UserData).unique_instance_id);


            }

        }
        public override void InitDropTable()
        {
            // No entries are added after clearing, so the drop table stays empty.
            ClearDropTable();
            
        }

    }
}
