/*
 * A pickup body placed at the centre of the handler's afflicted room, emitting a glow particle
 * every update while active. When a Cat2 body touches it, it asks the Portal_Protector_Handler to
 * run InitialSpawn, moves the handler's event icon, fires the handler's trigger particle and
 * removes itself. CreatePhysicalObject must be called after construction to create the body.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using UberLibrary;
using Runers.Utilities;
using Runers.Objects;
using Enums = Runers.Utilities.Enums;
using RuneInput = System.UInt32;
using ProjectMercury;
using ProjectMercury.Emitters;
using FarseerPhysics;
using FarseerPhysics.Collision;
using FarseerPhysics.Common;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Contacts;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using RuneAction = System.UInt32;
using static Runers.Utilities.Enums;

namespace Runers.Objects {
   public class Portal_Protector_Pickup : EventHandlerPickup {
      public int glow_particle;
      Portal_Protector_Handler handler_source;
      public Portal_Protector_Pickup (ScreenSystem.PhysicsGameScreen source, Portal_Protector_Handler handler_source, int unique_id_override) : base (handler_source, unique_id_override) {
         this.updatable_type = Runers.Utilities.UpdatableType.Pickup;
         this.screen_source = source;
         this.spell_pickup = true;
         this.handler_source = handler_source;
      }
      public void CreatePhysicalObject () {
         // Without a screen, no body or particle is created and body stays null.
         if ( screen_source != null ) {
            body = BodyFactory.CreateCircle (screen_source.World, 1, 1);
            body.IsStatic = false;
            body.Position = handler_source.afflicted_room.RoomCenter;
            body.OnCollision += CollisionEvent;
            body.FixedRotation = true;
            // Cat5 is also one of the categories that CollisionEvent treats as solid.
            body.CollisionCategories = Category.Cat5;
            this.glow_particle = screen_source.RegisterPEMParticle ("particles/non_spell_xml/stasis_rune", ScreenSystem.ParticleDepth.UnderObjects);
            handler_source.CreateEventIconImage (body.Position);
         }
      }
      public bool CollisionEvent (Fixture a, Fixture b, Contact c) {
         // A Cat2 contact triggers the event. The category test below still decides whether this
         // contact is solid.
         if ( b.Body.CollisionCategories == Category.Cat2 ) {
            handler_source.InitialSpawn (null);
            handler_source.MoveEventIconImage ();
            screen_source.TriggerPEMParticle (handler_source.particle_trigger, MyPositionInPixels);
            Die ();
         }
         // Returning true lets Farseer resolve the contact physically; returning false cancels it,
         // so bodies of other categories pass through.
         if ( (b.Body.CollisionCategories == Category.Cat1) || (b.Body.CollisionCategories == Category.Cat5) || (b.Body.CollisionCategories == Category.All) || (b.Body.CollisionCategories == Category.Cat7) ) {
            return true;
         }
         return false;
      }
      public override void Die () {
         // remove_me makes Die idempotent, so the body is disposed at most once even if Die runs
         // again.
         if ( !remove_me ) {
            if ( !( body is null ) ) {
               body.CollisionCategories = Category.None;
               body.Dispose ();
               body = null;
            }
            remove_me = true;
         }
      }
      public override void Update (RunersTime time) {
         // The glow is emitted only while the pickup is active.
         if ( active == ActiveState.Active ) {
            screen_source.TriggerPEMParticle (glow_particle, MyPositionInPixels);
         }
      }
   }
}
