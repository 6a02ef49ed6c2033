/*
 * Wandering cloud that casts an ice storm spell and cannot be worn down. It has 1000 hp, ignores
 * forces and debuffs, shows no hp bar and cannot be targeted. Its body's collision categories are
 * 0. It roams between random points in the room and, while it has a body, emits its cloud particle
 * at its position on every update.
 */
using Runers.ScreenSystem;
using Microsoft.Xna.Framework;
using UberLibrary;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;
using Microsoft.Xna.Framework.Audio;
using Runers.Framework;
using Runers.Objects.Spells;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    class Enemy_IceCloud : Enemy
    {
        int particle_exist;

        public int behavior_Wander;
        public int spell_IceStorm;
        public Enemy_IceCloud(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            name = GameText.BeastiaryLibraryIceCloudName;
            unique_object_id = 165;
            base_move_speed = 15f;
            base_hp = 1000f;
            base_density = 100f;
            body_size = 0.6f;
            entity_type = Utilities.Enums.EntityType.Elemental;
            
            immune_to_forces = true;
            debuff_immune = true;
            hp_bar_enabled = false;
            targetable = false;
        }
        public override void LoadContent()
        {
            base.LoadContent();
            particle_exist = screen_source.RegisterPEMParticle("particles/enemies/airboss2/airboss2_cloud_alive");
            CreateStandardBody();
            body.CollisionCategories = 0;
            collision_category_override = 0;
        }
        
        public override void  LoadBehaviors()
        {
 	        bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            spell_IceStorm = bm.AddSpell(new Spell_AirBoss2_IceStorm(this, false, -1), 1f);
            bm.behaviors[behavior_Wander].moves_regarding_target = false;
            // A move point counts as reached within 0.5 units.
            bm.behaviors[behavior_Wander].move_to_point_distance_to_trigger = 0.5f;
            bm.behaviors[behavior_Wander].look_speed = 10f;
            // On arrival the wander behavior follows itself again, and Arrived supplies a new
            // point, so the cloud keeps roaming.
            bm.behaviors[behavior_Wander].move_to_point_reached_next_behavior = behavior_Wander;
            bm.behaviors[behavior_Wander].arriving_callback = Arrived;
        }
        void Arrived(Behavior b)
        {
            // Replaces the reached target with a random point in the current room.
            b.move_to_point = screen_source.current_room.RandomPointInRoom(1f);
        }
        /// <summary>
        /// No contact ever gets a physical response from the cloud.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return false;
        }
        public override void Update(RunersTime time)
        {
            base.Update(time);
            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle_exist, MyPositionInPixels);
            }
        }
    }
}
