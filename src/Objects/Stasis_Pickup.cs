/*
 * A glowing pickup that begins the stasis event. CreatePhysicalObject puts a circle body at the
 * room centre, registers the rune glow and places the event icon. A contact from a Cat2 body
 * starts the handler's InitialSpawn, moves the icon, fires the trigger particle and removes the
 * pickup. The screen comes from the handler, so the handler must already have its screen_source
 * set.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Collision.Shapes;
using FarseerPhysics.Common;
using FarseerPhysics.Common.Decomposition;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;

using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects
{
    public class Stasis_Pickup : EventHandlerPickup
    {
        /// <summary>
        /// Handle of the rune glow particle; Update fires it each frame while Active.
        /// </summary>
        public Int32 glow_particle;

        private Stasis_Handler handler_source;

        public Stasis_Pickup(Stasis_Handler handler_source, Int32 unique_id_override)
            : base(handler_source, unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            // Taken from the handler, so a handler whose screen is not yet set leaves the pickup
            // without a body.
            screen_source = handler_source.screen_source;
            spell_pickup = true;
            this.handler_source = handler_source;
        }

        public void CreatePhysicalObject()
        {
            if (screen_source != null)
            {
                // Radius 1, density 1. The body is dynamic, so contacts can move it, but
                // FixedRotation stops it spinning.
                body = BodyFactory.CreateCircle(screen_source.World, 1f, 1f);
                body.IsStatic = false;
                body.Position = handler_source.afflicted_room.RoomCenter;
                body.OnCollision += new OnCollisionEventHandler(this.CollisionEvent);
                body.FixedRotation = true;
                body.CollisionCategories = Category.Cat5;

                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/stasis_rune", ParticleDepth.UnderObjects);

                handler_source.CreateEventIconImage(body.Position);
            }
        }

        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Only a body whose categories are exactly Cat2 starts the event. Die then removes the
            // pickup, so the event is not started a second time by this pickup.
            if (b.Body.CollisionCategories == Category.Cat2)
            {
                handler_source.InitialSpawn(null);
                handler_source.MoveEventIconImage();
                screen_source.TriggerPEMParticle(handler_source.particle_trigger, MyPositionInPixels);
                Die();
            }

            // true keeps the contact for Cat1, Cat5, All and Cat7 bodies; all others, including
            // the triggering Cat2, are ignored for response.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        public override void Die()
        {
            // The guard makes Die a one-time action, so the room's num_healthpack counter is not
            // decremented twice.
            if (!remove_me)
            {
                if (body != null)
                {
                    // The categories are emptied and the body disposed and nulled, so later code
                    // must check body for null.
                    body.CollisionCategories = Category.None;
                    body.Dispose();
                    body = null;
                }
                remove_me = true;
                screen_source.current_room.num_healthpack--;
            }
        }

        public override void Update(RunersTime time)
        {
            // The glow is emitted at the current pixel position only in the Active state.
            if (active == Enums.ActiveState.Active)
            {
                screen_source.TriggerPEMParticle(glow_particle, MyPositionInPixels);
            }
        }
    }
}
