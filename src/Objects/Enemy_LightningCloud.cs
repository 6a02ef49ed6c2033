/*
 * Defines a lightning cloud enemy that drifts between random points in the current room, cannot be
 * targeted, ignores forces and debuffs, and carries a spark spell. The constructor fixes its
 * stats. LoadContent registers the looping cloud particle and builds a body with no collision
 * category. LoadBehaviors wires one wander behavior whose arrival callback keeps choosing new
 * points. Update re-emits the cloud particle at the body's position for as long as the body
 * exists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;
using FarseerPhysics;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using UberLibrary;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    class Enemy_LightningCloud : Enemy
    {
        /// <summary>
        /// Handle from RegisterPEMParticle; Update triggers it each frame so the cloud effect
        /// follows the body.
        /// </summary>
        int particle_exist;
        public int behavior_Wander;
        public int spell_Spark;
        public Enemy_LightningCloud(PhysicsGameScreen source, int unique_id_override) : base(source, unique_id_override)
        {
            this.name = GameText.BeastiaryLibraryLightningCloudName;
            this.unique_object_id = 164;
            this.base_move_speed = (float)15;
            this.base_hp = (float)1000;
            this.base_density = (float)100;
            this.body_size = (float)0.6;
            this.entity_type = EntityType.Elemental;
            this.immune_to_forces = true;
            this.debuff_immune = true;
            this.hp_bar_enabled = false;
            this.targetable = false;
        }

        public override void LoadContent()
        {
            base.LoadContent();
            particle_exist = screen_source.RegisterPEMParticle("particles/enemies/airboss2/airboss2_cloud_alive");
            CreateStandardBody();
            // Both the body and collision_category_override are set to None, so the body carries
            // no collision category.
            body.CollisionCategories = Category.None;
            collision_category_override = Category.None;
        }
        public override void LoadBehaviors()
        {
            bm = new BehaviorManager();
            behavior_Wander = bm.AddBehavior();
            // The returned index is kept in spell_Spark. The behavior setup below does not use it.
            spell_Spark = bm.AddSpell(new Objects.Spells.Spell_AirBoss2_Spark(this, false, -1));
            

            bm.behaviors[behavior_Wander].moves_regarding_target = false;
            bm.behaviors[behavior_Wander].move_to_point_distance_to_trigger = (float)0.5;
            bm.behaviors[behavior_Wander].look_speed = (float)10;
            // set it to go back to wander once it gets within distance
            bm.behaviors[behavior_Wander].move_to_point_reached_next_behavior = behavior_Wander;
            // this will re-set the points everytime it arrive
            bm.behaviors[behavior_Wander].arriving_callback = new BehaviorCallback(Arrived);
        }
        private void Arrived(Behavior b)
        {
            // Replaces the target point in place on every arrival, so the cloud never stops
            // moving.
            b.move_to_point = this.screen_source.current_room.RandomPointInRoom(1);
        }

        /// <summary>
        /// Returns false for every contact, whatever fixtures are involved.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            return false;
        }


        public override void Update(RunersTime time)
        {
            base.Update(time);
            // The body can be null, for example before LoadContent has built it. The particle is
            // only triggered while a body exists.
            if (body != null)
            {
                screen_source.TriggerPEMParticle(particle_exist, this.MyPositionInPixels);
            }
        }
    }
}
