/*
 * Acts as the finish portal of a lane challenge, built as a pickup. Creating its physical object
 * registers a glow particle and a sound with the screen, and each update emits the glow while the
 * portal is active. On contact, any enemy body is killed and reported to the challenge handler.
 */
using System;
using FarseerPhysics.Dynamics;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics.Contacts;
using static Runers.Utilities.Enums;

namespace Runers.Objects
{
    public class Challenge_Lane_Control_Finish_Portal:Pickup
    {
        public int glow_particle;

        ScreenSystem.Challenge_Lane_Control handler_source;
        private TimeSpan lastSpawnTime;

        /// <summary>
        /// Stays -1 until CreatePhysicalObject registers the sound, and stays -1 if no screen was
        /// given.
        /// </summary>
        int s_fail = -1;

        public Challenge_Lane_Control_Finish_Portal(ScreenSystem.PhysicsGameScreen source, ScreenSystem.Challenge_Lane_Control handler_source, int unique_id_override)
            :base(unique_id_override)
        {

            updatable_type = Utilities.UpdatableType.Pickup;
            screen_source = source;
            spell_pickup = true;
            this.handler_source = handler_source;
        }

        public override void CreatePhysicalObject(Vector2 position)
        {
            // Without a screen, no body, particle or sound is registered, so glow_particle keeps
            // its default of 0.
            if (screen_source != null)
            {
                CreatePhysicalObjectEventHandler(position);

                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/portal");

                s_fail = screen_source.RegisterSEMSoundEffect("sfx/events/portal_protector_fail");
            }
        }



        public override bool CollisionEvent(Fixture a, Fixture b, Contact c)
        {
            // The cast assumes that every Cat4 body carries an Enemy as its UserData, and each
            // such contact counts once toward the handler's reached total.
            if (b.Body.CollisionCategories == Category.Cat4)
            {
                
                ((Enemy)b.Body.UserData).Die(null);
                this.handler_source.IncreaseReached();
            }

            // Only these categories return true, so an enemy (Cat4) gets false after it has been
            // killed and counted.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }

            return false;
        }

        public override void Die()
        {
            // The guard lets Die run more than once while cleaning the body only the first time.
            if (!remove_me)
            {
                CleanBody();
                remove_me = true;
            }
        }

        public override void Update(Utilities.RunersTime time)
        {
            if (active == ActiveState.Active)
            {
                // The glow is emitted again at the portal's pixel position on every update while
                // the portal is active.
                this.screen_source.TriggerPEMParticle(glow_particle, this.MyPositionInPixels);
            }
        }

    }
}
