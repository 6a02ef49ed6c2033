/*
 * Spell pickup tied to a Magic_Wrangler_Handler. CreatePhysicalObject places a circular body at
 * the center of the handler's afflicted room, registers a glow particle and shows the handler's
 * event icon. Update then emits the glow each frame while the pickup is active. When a body whose
 * category is exactly Cat2 touches it, the handler's InitialSpawn runs, the icon moves, the
 * trigger particle fires, and the pickup removes itself through Die.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Factories;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    public class Magic_Wrangler_Pickup : EventHandlerPickup
    {
        public int glow_particle;
        private Magic_Wrangler_Handler handler_source;

        /// <summary>
        /// Passes the handler, not the screen, to the base constructor and then sets screen_source
        /// itself.
        /// </summary>
        public Magic_Wrangler_Pickup(PhysicsGameScreen source,
            Magic_Wrangler_Handler handler_source, int unique_id_override)
            : base(handler_source, unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = source;
            spell_pickup = true;
            this.handler_source = handler_source;
        }

        public void CreatePhysicalObject()
        {
            // Without a screen nothing is created, since the world and the particle registry both
            // come from it.
            if (screen_source != null)
            {
                body = BodyFactory.CreateCircle(screen_source.World, 1.0f, 1f);
                body.IsStatic = false;
                body.Position = handler_source.afflicted_room.RoomCenter;
                body.OnCollision +=
                    new OnCollisionEventHandler(CollisionEvent);
                body.FixedRotation = true;
                body.CollisionCategories = Category.Cat5;
                glow_particle = screen_source.RegisterPEMParticle
                    ("particles/non_spell_xml/stasis_rune", ParticleDepth.UnderObjects);

                handler_source.CreateEventIconImage(body.Position);
            }
        }

        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Categories are compared with ==, so a body carrying Cat2 together with other flags
            // does not trigger the pickup.
            if (b.Body.CollisionCategories == Category.Cat2)
            {
                handler_source.InitialSpawn(null);
                handler_source.MoveEventIconImage();
                screen_source.TriggerPEMParticle(handler_source.particle_trigger, MyPositionInPixels);
                Die();
            }
            // Returning false from a Farseer OnCollision handler cancels the contact, so only
            // these categories collide physically and the triggering Cat2 body passes through.
            if (b.Body.CollisionCategories == Category.Cat1 ||
                b.Body.CollisionCategories == Category.Cat5 ||
                b.Body.CollisionCategories == Category.All ||
                b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            return false;
        }

        public override void Die()
        {
            // remove_me makes a second call, such as from another contact, do nothing.
            if (!remove_me)
            {
                if (body != null)
                {
                    body.CollisionCategories = Category.None;
                    body.Dispose();
                    // The reference is cleared after disposal so later null checks see that the
                    // body is gone.
                    body = null;
                }
                remove_me = true;
            }
        }

        public override void Update(RunersTime time)
        {
            if (active == ActiveState.Active)
            {
                screen_source.TriggerPEMParticle(glow_particle, MyPositionInPixels);
            }
        }
    }
}
