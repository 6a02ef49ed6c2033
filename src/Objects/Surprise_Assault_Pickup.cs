/*
 * A pickup that sits at the centre of its handler's afflicted room and starts the handler's event
 * when a Cat2 body touches it. The handler spawns, its icon moves, a trigger particle plays and
 * the pickup removes itself. CreatePhysicalObject must run to give the pickup its body and glow
 * particle, and Update then emits the glow on every update while active.
 */
using FarseerPhysics.Factories;
using Microsoft.Xna.Framework.Graphics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using UberLibrary;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using FarseerPhysics.Dynamics;

namespace Runers.Objects
{
    public class Surprise_Assault_Pickup : EventHandlerPickup
    {
        public int glow_particle;
        Surprise_Assault_Handler handler_source;

        public Surprise_Assault_Pickup(PhysicsGameScreen source, Surprise_Assault_Handler handler_source, int unique_id_override)
            : base(handler_source, unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = source;
            spell_pickup = true;
            this.handler_source = handler_source;
        }

        public void CreatePhysicalObject()
        {
            // Without a screen nothing is created and body stays unset.
            if (screen_source != null)
            {
                body = BodyFactory.CreateCircle(screen_source.World, 1.0f, 1.0f);
                body.IsStatic = false;
                body.Position = handler_source.afflicted_room.RoomCenter;
                body.OnCollision += CollisionEvent;
                body.FixedRotation = true;

                body.CollisionCategories = Category.Cat5;
                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/stasis_rune", ParticleDepth.UnderObjects);

                handler_source.CreateEventIconImage(body.Position);
            }
        }

        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // A Cat2 contact fires the event but is not in the list below, so it returns false and
            // Farseer cancels the physical contact.
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat2)
            {
                handler_source.InitialSpawn(null);
                handler_source.MoveEventIconImage();

                screen_source.TriggerPEMParticle(handler_source.particle_trigger, MyPositionInPixels);

                Die();
            }
            // Returning true keeps a normal collision with Cat1, Cat5, Cat7 or All bodies; any
            // other category passes through.
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat1 ||
                b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat5 ||
                b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.All ||
                b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat7)
            { return true; }
            else { return false; }
        }

        public override void Die()
        {
            // remove_me guards the body disposal and the counter decrement, so repeated calls take
            // effect only once.
            if (!remove_me)
            {
                if (body != null)
                {
                    body.CollisionCategories = FarseerPhysics.Dynamics.Category.None;
                    body.Dispose();
                    body = null;
                }
                remove_me = true;
                // This lowers the current room's num_healthpack count once per pickup.
                screen_source.current_room.num_healthpack -= 1;
            }
        }

        public override void Update(RunersTime time)
        {
            // The glow is triggered again on every update while the pickup is active; an inactive
            // pickup emits nothing.
            if (active == ActiveState.Active)
            {
                screen_source.TriggerPEMParticle(glow_particle, MyPositionInPixels);
            }
        }
    }
}
