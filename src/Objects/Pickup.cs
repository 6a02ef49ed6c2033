/*
 * Forms the base for collectible objects. Each pickup gets a unique id and a small dynamic circle
 * body that collides only with selected categories, and Update keeps an optional light on the
 * pickup's position. Die takes down the body and the light. Subclasses fill the -1 particle and
 * sound handles after the body exists, and GrabSoundAndText plays s_pickup at the body.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using Runers.ScreenSystem;
using FarseerPhysics.SamplesFramework;
using Runers.Utilities;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Content;
using ProjectMercury;
using ProjectMercury.Emitters;
using ProjectMercury.Renderers;
using Krypton.Lights;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    public class Pickup : Updatable
    {
        /// <summary>
        /// Pickup_Remnants sets this to true; in the base it stays false.
        /// </summary>
        public bool spell_pickup = false;

        public TimeSpan last_sparkle_time = TimeSpan.Zero;
        /// <summary>
        /// Handles from the screen's particle and sound registries. They stay -1 until a subclass
        /// registers them.
        /// </summary>
        public int pickup_sparkle = -1;
        public int s_drop = -1;
        public int s_pickup = -1;
        /// <summary>
        /// Passing -1 draws a fresh id from RoomController. Any other value is used as given.
        /// </summary>
        public Pickup(int unique_id_override)
        {
            if (unique_id_override == -1)
            {
                unique_instance_id = RoomController.NextPickupUniqueID();
            }
            else
            {
                unique_instance_id = unique_id_override;
            }
        }

        /// <summary>
        /// Builds the body at position; subclasses register their particles and sounds after it.
        /// </summary>
        public virtual void CreatePhysicalObject(Vector2 position)
        {
            CreatePhysicalObjectEventHandler(position);
        }

        /// <summary>
        /// A small free Cat5 circle whose contacts go to CollisionEvent, as every pickup makes.
        /// </summary>
        protected void CreatePhysicalObjectEventHandler(Vector2 position)
        {
            body = BodyFactory.CreateCircle(screen_source.World, .3f, 1f);
            body.IsStatic = false;
            body.Position = position;
            body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
            body.FixedRotation = true;
            body.CollisionCategories = Category.Cat5;
        }

        /// <summary>
        /// Pickups touch walls, other pickups and the Cat7 bodies; everything else passes through.
        /// </summary>
        public virtual bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Compares whole category masks with ==, so a body that carries Cat1 together with
            // some other category does not match any case.
            return b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7;
        }

        /// <summary>
        /// Plays the pickup sound where it lies; called when something takes it.
        /// </summary>
        public virtual void GrabSoundAndText(Updatable picker)
        {
            if (body != null) screen_source.PlaySEMSoundEffect(body.Position, s_pickup, .05f, 0);
        }
        /// <summary>
        /// The remove_me guard makes the body teardown run once. Clearing the categories before
        /// Dispose stops further contacts. Light removal sits outside the guard and nulls the
        /// field, so repeat calls do nothing more to it.
        /// </summary>
        public override void Die()
        {
            if (!remove_me)
            {
                if (body != null)
                {
                    body.CollisionCategories = Category.None;
                    body.Dispose();
                    body = null;
                }
                remove_me = true;
            }
            if (light != null)
            {
                ((FarseerPhysicsGame)(screen_source.ScreenManager.Game)).krypton.Lights.Remove(light);
                light = null;
            }
        }
        
        /// <summary>
        /// Moves the light to the pickup's pixel position before the base update, each frame.
        /// </summary>
        public override void Update(RunersTime time)
        {
            if (light != null)
            {
                light.X = MyPositionInPixels.X;
                light.Y = MyPositionInPixels.Y;
            }
            base.Update(time);
        }
    }
}
