/*
 * Creates a pickup body that catches wisps: a colliding Cat2 body named "Magic Wisp" is removed
 * and reported to the owning handler. While the pen is active, it triggers its glow particle on
 * every update.
 */
using System;
using Microsoft.Xna.Framework;
using FarseerPhysics.Dynamics;
using FarseerPhysics.Dynamics.Joints;
using FarseerPhysics.Factories;
using Runers.ScreenSystem;
using Runers.Utilities;

namespace Runers.Objects {
	public class Magic_Wrangler_Pen : Pickup {
		public Int32 glow_particle;
		Magic_Wrangler_Handler handler_source;

		public Magic_Wrangler_Pen(PhysicsGameScreen source, Magic_Wrangler_Handler handler_source, Int32 unique_id_override) : base(unique_id_override) {
			this.updatable_type = UpdatableType.Pickup;
			this.screen_source = source;
			this.spell_pickup = true;
			this.handler_source = handler_source;
		}

		public void CreatePhysicalObject(Vector2 position) {
			if(screen_source != null) {
				// Nothing is created when screen_source is null, which leaves body and
				// glow_particle unset. Otherwise the body is a dynamic circle of radius 1 and
				// density 1 in Cat5.
				this.body = BodyFactory.CreateCircle(screen_source.World, 1.0f, 1.0f);
				body.IsStatic = false;
				body.Position = position;
				body.OnCollision += new OnCollisionEventHandler(CollisionEvent);
				body.FixedRotation = true;
				body.CollisionCategories = Category.Cat5;

				this.glow_particle = screen_source.RegisterPEMParticle("particles/non_spell_xml/portal");
			}
		}
		
		public bool CollisionEvent(Fixture a, Fixture b, FarseerPhysics.Dynamics.Contacts.Contact c)
		{
			if(b.Body.CollisionCategories == Category.Cat2 && ((Updatable)b.Body.UserData).name.Equals("Magic Wisp")) {
				((Updatable)b.Body.UserData).remove_me = true;
				b.Body.Dispose();

				handler_source.WispCaught();
			}
			// The wisp branch falls through to here. Returning false for every category not
			// listed, Cat2 included, makes Farseer ignore the contact, so only Cat1, Cat5, Cat7
			// and All collide physically.
			if(b.Body.CollisionCategories == Category.Cat1 || b.Body.CollisionCategories == Category.Cat5 || b.Body.CollisionCategories == Category.All || b.Body.CollisionCategories == Category.Cat7) {
				return true;
			}
			return false;
		}

		public override void Die() {
			// The remove_me check makes Die act once, so num_healthpack drops at most once per
			// call sequence. Categories are cleared before the body is disposed.
			if(this.remove_me == false) {
				if(this.body != null) {
					this.body.CollisionCategories = Category.None;
					this.body.Dispose();
					this.body = null;
				}

				this.remove_me = true;
				this.screen_source.current_room.num_healthpack--;
			}
		}

		public override void Update(RunersTime time) {
			if(this.active == Enums.ActiveState.Active) {
				screen_source.TriggerPEMParticle(glow_particle, this.MyPositionInPixels);
			}
		}
	}
}
