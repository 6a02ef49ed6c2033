/*
 * Acts as the goal pickup of a Challenge_Icy_Hallway. It keeps a reference to the hallway that
 * created it, glows every update while active, and reports success to that hallway when the right
 * body touches it. The owning screen provides the physics body, the particle emitter and the
 * update calls. CreatePhysicalObject has to run before Update so that glow_particle holds a
 * registered handle.
 */
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using UberLibrary;


namespace Runers.Objects
{
    public class Challenge_Icy_Hallway_Portal : Pickup
    {
        /// <summary>
        /// Handle returned by RegisterPEMParticle. It stays 0 if CreatePhysicalObject runs while
        /// screen_source is null.
        /// </summary>
        public int glow_particle;

        Challenge_Icy_Hallway hsource;

        public Challenge_Icy_Hallway_Portal(PhysicsGameScreen handler_source, int unique_id_override, Challenge_Icy_Hallway source) : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = handler_source;
            spell_pickup = true;

            // The hallway whose TriggerSuccess is called on a Cat2 contact.
            hsource = source;
        }

        public override void CreatePhysicalObject(Vector2 position)
        {
            if (screen_source != null)
            {
                CreatePhysicalObjectEventHandler(position);
                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/stasis_rune", ParticleDepth.UnderObjects);
            }
        }

        /// <summary>
        /// Categories are compared with ==, so a body set to several combined categories matches
        /// none of these single-category tests. A Cat2 body ends the challenge and kills the
        /// portal, but it still falls through to return false, because Cat2 is not in the list
        /// below.
        /// </summary>
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat2)
            {
                hsource.TriggerSuccess();
                Die();
            }

            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat1 ||
                b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat5 ||
                b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.All ||
                b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat7)
                return true;

            return false;
        }

        public override void Update(RunersTime time)
        {
            if (active == Enums.ActiveState.Active)
            {
                screen_source.TriggerPEMParticle(glow_particle, MyPositionInPixels);
            }
        }
    }
}
