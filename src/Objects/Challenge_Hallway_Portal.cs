/*
 * A pickup tied to a Challenge_Hallway that reports success to that hallway and removes itself
 * when a Cat2 body touches it. While active it re-emits a glow particle at its position on every
 * update. CreatePhysicalObject must run with a screen set before Update, because that is where the
 * glow particle handle is registered.
 */
using Runers.ScreenSystem;
using Runers.Framework;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using UberLibrary;
using Krypton;
using Krypton.Lights;

namespace Runers.Objects
{
    public class Challenge_Hallway_Portal : Pickup
    {
        /// <summary>
        /// Particle handle from RegisterPEMParticle in CreatePhysicalObject; it keeps the int
        /// default of 0 until then.
        /// </summary>
        public int glow_particle;
        Challenge_Hallway hsource;

        #region Initialization
        public Challenge_Hallway_Portal(PhysicsGameScreen handler_source, int unique_id_override, Challenge_Hallway source)
            : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = handler_source;
            spell_pickup = true;
            hsource = source;
        }

        public override void CreatePhysicalObject(Vector2 position)
        {
            if (screen_source != null)
            {
                CreatePhysicalObjectEventHandler(position);

                // The glow is registered only on the non-null screen path, next to the body
                // creation.
                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/stasis_rune", ParticleDepth.UnderObjects);
            }
        }
        #endregion

        #region Logic
        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // A Cat2 contact triggers success and Die but does not return early, so the category
            // test below still decides the return value for that contact.
            if (b.Body.CollisionCategories == Category.Cat2)
            {
                hsource.TriggerSuccess();
                Die();
            }
            // Returns true only for Cat1, Cat5, All and Cat7; every other category, Cat2 included,
            // gets false.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            return false;
        }
        #endregion

        #region Time
        public override void Update(RunersTime time)
        {
            if (active == ActiveState.Active)
            {
                // Triggered on each update while Active, so the glow is a stream of particle
                // emissions rather than one effect.
                screen_source.TriggerPEMParticle(glow_particle, MyPositionInPixels);
            }
        }
        #endregion
    }
}
