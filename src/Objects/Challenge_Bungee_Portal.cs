/*
 * Pickup that acts as the goal of a Challenge_Bungees_Fire challenge. When its body is created on
 * a screen, it registers a glow particle. While active, it re-emits that glow at its position on
 * each update. When a Cat2 body touches it, it reports success to the challenge and removes
 * itself.
 */
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using UberLibrary;
using Krypton.Lights;
using Runers.ScreenSystem;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Runers.Framework;
using FarseerPhysics.Dynamics.Joints;

namespace Runers.Objects
{
    public class Challenge_Bungee_Portal : Pickup
    {
        public int glow_particle;
        /// <summary>
        /// The challenge that is told of success when a Cat2 body touches this pickup.
        /// </summary>
        Challenge_Bungees_Fire hsource;
        public Challenge_Bungee_Portal(PhysicsGameScreen handler_source, int unique_id_override, Challenge_Bungees_Fire source) : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = handler_source;
            spell_pickup = true;
            hsource = source;
        }
        public override void CreatePhysicalObject(Vector2 position)
        {
            // With no screen, neither the body nor the particle is created, so glow_particle keeps
            // its default of 0.
            if (screen_source != null)
            {
                CreatePhysicalObjectEventHandler(position);
                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/stasis_rune", ParticleDepth.UnderObjects);
            }
        }
        public override bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat2)
            {
                hsource.TriggerSuccess();
                Die();
            }            
            // Only these exact categories get a physical contact response. Anything else, Cat2
            // included, passes through the pickup.
            if (b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat1 || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat5 || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.All || b.Body.CollisionCategories == FarseerPhysics.Dynamics.Category.Cat7)
            {
                return true;
            }            
            return false;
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
