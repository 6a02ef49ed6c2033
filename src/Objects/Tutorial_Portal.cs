/*
 * Defines a tutorial pickup that acts as a portal. CreatePhysicalObject builds a Cat5 circle body
 * at a given position in the game screen's world, and each active update draws a glow particle
 * there. The first Cat2 body to touch it removes the portal and tells the owning tutorial overlay
 * to load its next slide. Die disposes the body once and marks the object for removal.
 */
using Runers.ScreenSystem;
using FarseerPhysics.Factories;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics;
using Runers.Utilities;
using static Runers.Utilities.Enums;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Krypton.Lights;

namespace Runers.Objects
{
    public class Tutorial_Portal : Pickup
    {
        public int glow_particle;
        private TutorialGameOverlayScreen tut_source;

        public Tutorial_Portal(TutorialGameOverlayScreen source, int unique_id_override) : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            tut_source = source;
            // Takes the game screen from the overlay, so CreatePhysicalObject builds into that
            // screen's world.
            this.screen_source = source.screen_source;
        }

        public void CreatePhysicalObject(Vector2 position)
        {
            // Without a screen, no body is created and glow_particle keeps its default of 0.
            if (screen_source != null)
            {
                //body
                body = BodyFactory.CreateCircle(screen_source.World, 1.0f, 1.0f);
                body.IsStatic = false;
                body.Position = position;
                // Routes every contact through CollisionEvent, which both triggers the slide and
                // decides whether the contact is solid.
                body.OnCollision += CollisionEvent;
                body.FixedRotation = true;
                body.CollisionCategories = Category.Cat5;

                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/portal");
            }
        }

        public bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {

            // Die runs before LoadNextSlide. Only the first Cat2 contact, before remove_me is set,
            // advances the slide.
            if (b.Body.CollisionCategories == Category.Cat2 && !remove_me)
            {
                this.Die();
                tut_source.LoadNextSlide();
            }

            // Only Cat1, Cat5, All and Cat7 contacts are solid; a Cat2 contact returns false, so
            // that body passes through while still triggering the slide.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }

            return false;
        }

        public override void Die()
        {
            // remove_me makes repeat calls do nothing. The categories are cleared before disposal,
            // and body is set to null so later code sees it is gone.
            if (!remove_me)
            {
                if (body != null)
                {
                    //body
                    body.CollisionCategories = Category.None;
                    body.Dispose();
                    body = null;
                }
                remove_me = true;
            }
        }

        public override void Update(RunersTime time)
        {
            // Glows only while active, and the base Update is not called.
            if (active == ActiveState.Active)
            {
                this.screen_source.TriggerPEMParticle(this.glow_particle, this.MyPositionInPixels);
            }
        }

    }// end class
}// end namespace
