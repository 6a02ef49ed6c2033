/*
 * Implements a pickup-type portal for the lane control challenge that holds a reference to its
 * challenge handler. Creating its physical object builds the body and registers a portal glow
 * particle and a failure sound. While active, each update re-emits the glow at its pixel position.
 * Collisions are accepted only from bodies in a few exact categories. Die cleans the body once and
 * flags the object for removal. CreatePhysicalObject sets the particle id that Update triggers, so
 * it needs to run first.
 */
using System.Linq;
using Microsoft.Xna.Framework;
using Runers.ScreenSystem;
using Runers.Utilities;
using Krypton;
using Krypton.Lights;
using FarseerPhysics.Collision;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using Microsoft.Xna.Framework.Media;
using ProjectMercury.Emitters;
using UberLibrary;
using Microsoft.Xna.Framework.Graphics;
using ProjectMercury;
using ProjectMercury.Renderers;
using Microsoft.Xna.Framework.Input;
using FarseerPhysics.Common;
namespace Runers.Objects
{
    public class Challenge_Lane_Control_Spawning_Portal : Pickup
    {
        public int glow_particle;
        /// <summary>
        /// Stays -1 until CreatePhysicalObject registers the sound with a screen.
        /// </summary>
        private int s_fail = -1;
        Challenge_Lane_Control handler_source;

        public Challenge_Lane_Control_Spawning_Portal(PhysicsGameScreen source, Challenge_Lane_Control handler_source, int unique_id_override)
            : base(unique_id_override)
        {
            updatable_type = Utilities.UpdatableType.Pickup;
            screen_source = source;
            spell_pickup = true;
            this.handler_source = handler_source;
            remove_me = false;
        }
        public override void CreatePhysicalObject(Vector2 position)
        {
            // With no screen, neither the body nor the particle and sound are created, and
            // glow_particle keeps its default.
            if (screen_source != null)
            {
                CreatePhysicalObjectEventHandler(position);
                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/portal");
                s_fail = screen_source.RegisterSEMSoundEffect("sfx/events/portal_protector_fail");
            }
        }

        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // Category is a flags enum and == compares the whole set. The result is true only for
            // bodies whose categories are exactly Cat1, Cat5, Cat7 or All. A body in Cat1|Cat5,
            // for example, gets false.
            Category coblv = b.Body.CollisionCategories;
            Category coblv_2 = b.Body.CollisionCategories;
            if ((coblv == Category.Cat1) || (coblv == Category.Cat5) || (coblv == Category.All) || (coblv == Category.Cat7))
            {
                return true;
            }
            return false;
        }
        public override void Die()
        {
            // The remove_me guard makes repeated Die calls harmless: the body is cleaned only on
            // the first one.
            if (!remove_me)
            {
                CleanBody();
                remove_me = true;
            }
        }

        public override void Update(Utilities.RunersTime time)
        {
            if (active == Enums.ActiveState.Active)
            {
                // The glow is emitted every update while Active, so it stops as soon as the portal
                // leaves that state.
                screen_source.TriggerPEMParticle(glow_particle, MyPositionInPixels);
            }
        }
    }
}
