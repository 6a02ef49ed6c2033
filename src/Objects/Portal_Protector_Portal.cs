/*
 * Creates a physical portal near the bottom wall of the handler's room. CreatePhysicalObject must
 * be called after construction to build the body and register the glow particle and failure sound;
 * Update then emits the glow while the portal is active. When an enemy body touches it, the enemy
 * is removed, the failure sound plays, the handler's TriggerFailure runs and the portal dies.
 */
using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Runers.ScreenSystem;
using Runers.Utilities;

using FarseerPhysics.Dynamics;
using FarseerPhysics.Factories;
using FarseerPhysics.Collision.Shapes;
using UberLibrary; 
using Runers.Objects.Buffs;
using FarseerPhysics.SamplesFramework;
using Runers.Objects.Spells;

namespace Runers.Objects
{
    public class Portal_Protector_Portal : Pickup
    {
        public int glow_particle;
        /// <summary>
        /// Stays -1 until CreatePhysicalObject registers the sound.
        /// </summary>
        int s_fail = -1;
        Portal_Protector_Handler handler_source;

        public Portal_Protector_Portal(PhysicsGameScreen source, Portal_Protector_Handler handler_source, int unique_id_override) : base(unique_id_override)
        {
            updatable_type = UpdatableType.Pickup;
            screen_source = source;
            spell_pickup = true;
            this.handler_source = handler_source;
        }

        public void CreatePhysicalObject()
        {
            if (screen_source != null)
            {
                body = BodyFactory.CreateCircle(screen_source.World, 1.0f, 1.0f);
                body.IsStatic = false;
                // Placed on the room's horizontal center, 1.5 meters above the bottom wall, as a
                // dynamic, non-rotating body in Cat5.
                body.Position = new Vector2(handler_source.afflicted_room.RoomCenter.X, handler_source.afflicted_room.RoomWallBottom - 1.5f);
                body.OnCollision += CollisionEvent;
                body.FixedRotation = true;
                body.CollisionCategories = Category.Cat5;

                glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/portal");
                s_fail = screen_source.RegisterSEMSoundEffect("sfx/events/portal_protector_fail");
            }
        }

        public bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
        {
            // Cat4 bodies are treated as enemies: the enemy is taken out of the screen's objects
            // and its body cleaned before the failure is reported and the portal dies.
            if (b.Body.CollisionCategories == Category.Cat4)
            {
                var hit_enemy = b.Body.UserData as Enemy;
                screen_source.objects.Remove(hit_enemy);
                hit_enemy.CleanBody();
                screen_source.PlaySEMSoundEffect(body.Position, s_fail, 0.2f);
                handler_source.TriggerFailure();
                Die();
            }

            // Returning true keeps the contact for Cat1, Cat5, All and Cat7 bodies; for any other
            // category, including the Cat4 enemy just handled, Farseer discards the contact, so
            // those bodies pass through.
            if (b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7)
            {
                return true;
            }
            return false;
        }

        public override void Die()
        {
            // The remove_me guard means repeated contacts clean the body only once.
            if (!remove_me)
            {
                CleanBody();
                remove_me = true;
            }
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
